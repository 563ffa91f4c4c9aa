/*
 * Abstract monster descriptor for servitors that adds a master object and a skill level; concrete
 * subclasses supply _Create.
 */
using Unique.ECS;
using Metadata;
using UnityEngine;
using Unique;
using Unique.AIEngine.Planners;
using System.Runtime.CompilerServices;
using Unique.StageUnits;

namespace Client.StageUnits
{
    public abstract class ServitorMonsterDescriptor : MonsterDescriptor
    {
        public ObjectData master;
        public int skillLevel;

        protected ServitorMonsterDescriptor()
        {
            // master exists from construction, so CopyFrom can Assign into it rather than taking
            // the source's object.
            master = new ObjectData();
        }

        public override int type
        {
            get { return (int)eStageUnitType.ServitorMonster; }
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            ServitorMonsterDescriptor serv_desc = (desc as ServitorMonsterDescriptor);
            this.master.Assign(serv_desc.master);
            this.skillLevel = serv_desc.skillLevel;
        }
    }
}
