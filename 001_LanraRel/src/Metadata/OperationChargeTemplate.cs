/*
 * Reads one charge row: six integers in declaration order, the des string, then the id last.
 * Reports type code 10469.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class OperationChargeTemplate : Template, ILoadable
    {
        public int operationActivityId;//活动ID
        public int serverLevel;//服务器等级
        public int timeControlId;//时间控制ID
        public int conditionType;//前置条件类型
        public int cash;//需要充值额度
        public int awardId;//奖励包
        public string des;//描述

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            operationActivityId = reader.ReadInt32();
            serverLevel = reader.ReadInt32();
            timeControlId = reader.ReadInt32();
            conditionType = reader.ReadInt32();
            cash = reader.ReadInt32();
            awardId = reader.ReadInt32();
            // des is the only string and comes after all the integers. Inserting a read above it
            // moves des and id onto the wrong bytes.
            des = reader.ReadString();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10469;
        }
    }
}
