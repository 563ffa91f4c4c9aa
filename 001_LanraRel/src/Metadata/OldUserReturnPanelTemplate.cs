/*
 * Reads one OldUserReturnPanel row: five integers and a description string in declaration order,
 * with the id read last.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class OldUserReturnPanelTemplate : Template, ILoadable
    {
        public int operationActivityId;    //所属活动ID
        public int day;  //第N天
        public int rechargeQuota;    //需要充值额度
        public int vipPercent;//充值百分比折扣
        public int awardId;    //奖励包
        public string desc;    //描述

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            operationActivityId = reader.ReadInt32();
            day = reader.ReadInt32();
            rechargeQuota = reader.ReadInt32();
            vipPercent = reader.ReadInt32();
            awardId = reader.ReadInt32();
            desc = reader.ReadString();
            // As in the other templates here, id follows every payload field, so a new field needs
            // its read inserted before this line.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10438;
        }
    }
}
