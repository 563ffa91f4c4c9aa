using Unique;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
    /// <summary>
    /// Team battle stats row; the id is read after the stat fields.
    /// </summary>
    public sealed class TeamBattleDataTemplate : Template, ILoadable
    {
        public int monsterLevel = 0;
        public float attack = 0;
        public float armor = 0;
        public float hp = 0;

//hook: EXTEND MEMBER VARIABLE DEFINE

        public TeamBattleDataTemplate()
        {
        }

//hook: EXTEND CONSTRUCTOR

//hook: EXTEND MEMBER FUNCTION

        public override void Load(IOctetsReader reader)
        {
            this.monsterLevel = reader.ReadInt32();
            this.attack = reader.ReadSingle();
            this.armor = reader.ReadSingle();
            this.hp = reader.ReadSingle();
        this.id = reader.ReadInt32();
//hook: EXTEND LOAD POST
    }

        public override ushort GetMetadataType()
        {
            return 10710;
        }
//hook: UNREACHABLE METHODS
    }
}
