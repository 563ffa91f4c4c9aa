/*
 * Reads one sign-in row: eight integers in declaration order, the desc string, and the id last.
 * Reports type code 10471.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class OperationSignTemplate : Template, ILoadable
    {
        public int operationActivityId;    //所属活动ID
        public int time_control_id;
        public int recheckin_time_control_id;
        public int serverLevel;    //服务器等级
        public int conditionType;

        public int day;
        public int diamondCost;    //补签所需钻石数
        public int awardId;    //奖励包
        public string desc;//描述

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            operationActivityId = reader.ReadInt32();
            time_control_id = reader.ReadInt32();
            // Two time control ids are read back to back, the second going to
            // recheckin_time_control_id. Both are plain integers, so swapping these two lines
            // would swap their meanings without any error.
            recheckin_time_control_id = reader.ReadInt32();
            serverLevel = reader.ReadInt32();
            conditionType = reader.ReadInt32();
            day = reader.ReadInt32();
            diamondCost = reader.ReadInt32();
            awardId = reader.ReadInt32();
            desc = reader.ReadString();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10471;
        }
    }
}
