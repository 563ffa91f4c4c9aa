/*
 * Holds one row of monster-spawn data and turns it into comma-separated text. GetTitles builds the
 * header line and ToString builds the matching data line, with the same 25 columns in the same
 * order. Both methods are written out by hand, so adding or moving a field means changing both
 * together, or the values will no longer line up under their headers.
 */
using System.Linq;
using System.Text;

namespace Metadata
{
    /// <summary>
    /// A value type, so assigning or passing it copies every field, including the six mutex group
    /// strings.
    /// </summary>
    public struct SpawnMonsterInfo
    {
        public int stageID;
        public int unitID;
        public StageUnitMetadataType type;
        public int templateID;
        public string designParam;
        public string name;
        public int difficultyMask;
        public int group;
        public float chance;
        public string mutexGroup1;
        public string mutexGroup2;
        public string mutexGroup3;
        public string mutexGroup4;
        public string mutexGroup5;
        public string mutexGroup6;
        public int aiTemplateID;
        public int aiActorUnitID;
        public StageUnitMetadataType aiActorMetaType;
        public string FSMName;
        public string StateName;
        public MonsterType MonsterType;
        public bool SpawnByGroup;
        public bool StartState;
        public bool VisibleToAI;
        public int FSMIndex;
        public int StateIndex;
        public int ActionIndex;
        /// <summary>
        /// Produces only the header line, with no trailing comma or newline, so the caller must add
        /// line breaks between rows.
        /// </summary>
        public static string GetTitles()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("关卡ID");
            builder.Append(",");
            builder.Append("点位ID");
            builder.Append(",");
            builder.Append("资源类型");
            builder.Append(",");
            builder.Append("模板ID");
            builder.Append(",");
            builder.Append("资源名");
            builder.Append(",");
            builder.Append("名称");
            builder.Append(",");
            builder.Append("禁用/解禁难度");
            builder.Append(",");
            builder.Append("组ID");
            builder.Append(",");
            builder.Append("出生几率");
            builder.Append(",");
            builder.Append("互斥组1");
            builder.Append(",");
            builder.Append("互斥组2");
            builder.Append(",");
            builder.Append("互斥组3");
            builder.Append(",");
            builder.Append("互斥组4");
            builder.Append(",");
            builder.Append("互斥组5");
            builder.Append(",");
            builder.Append("互斥组6");
            builder.Append(",");
            // From here the columns follow aiTemplateID, FSMName, StateName, MonsterType,
            // SpawnByGroup, StartState, VisibleToAI and the three indices. No column is given to
            // aiActorUnitID or aiActorMetaType.
            builder.Append("AI模板ID");
            builder.Append(",");
            builder.Append("诅咒状态机ID");
            builder.Append(",");
            builder.Append("诅咒状态ID");
            builder.Append(",");
            builder.Append("可视范围外刷怪");
            builder.Append(",");
            builder.Append("分组强刷");
            builder.Append(",");
            builder.Append("激活状态机");
            builder.Append(",");
            builder.Append("对AI可见");
            builder.Append(",");
            builder.Append("状态机索引");
            builder.Append(",");
            builder.Append("状态索引");
            builder.Append(",");
            builder.Append("动作索引");
            return builder.ToString();
        }
        /// <summary>
        /// Append writes an enum by its name and a bool as True or False. A null string appends
        /// nothing, which leaves an empty column between two commas.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(stageID);
            builder.Append(",");
            builder.Append(unitID);
            builder.Append(",");
            builder.Append(type);
            builder.Append(",");
            builder.Append(templateID);
            builder.Append(",");
            builder.Append(designParam);
            builder.Append(",");
            builder.Append(name);
            builder.Append(",");
            builder.Append(difficultyMask);
            builder.Append(",");
            builder.Append(group);
            builder.Append(",");
            builder.Append(chance);
            builder.Append(",");
            builder.Append(mutexGroup1);
            builder.Append(",");
            builder.Append(mutexGroup2);
            builder.Append(",");
            builder.Append(mutexGroup3);
            builder.Append(",");
            builder.Append(mutexGroup4);
            builder.Append(",");
            builder.Append(mutexGroup5);
            builder.Append(",");
            builder.Append(mutexGroup6);
            builder.Append(",");
            // aiActorUnitID and aiActorMetaType are skipped here too, which keeps this row at 25
            // values to match GetTitles.
            builder.Append(aiTemplateID);
            builder.Append(",");
            builder.Append(FSMName);
            builder.Append(",");
            builder.Append(StateName);
            builder.Append(",");
            builder.Append(MonsterType);
            builder.Append(",");
            builder.Append(SpawnByGroup);
            builder.Append(",");
            builder.Append(StartState);
            builder.Append(",");
            builder.Append(VisibleToAI);
            builder.Append(",");
            builder.Append(FSMIndex);
            builder.Append(",");
            builder.Append(StateIndex);
            builder.Append(",");
            builder.Append(ActionIndex);
            return builder.ToString();
        }
    }
}
