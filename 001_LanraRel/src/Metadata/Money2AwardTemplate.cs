/*
 * Reads one exchange-award row: eleven integers in declaration order, then three cost arrays, and
 * the id last. The order of reads in Load is the stream layout, so moving or inserting a read
 * shifts every value after it.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class Money2AwardTemplate : Template, ILoadable
    {
        public int activityId;    //所属于活动ID
        
        public int time_controll_id;
        public int product_item_id;
        public int product_item_num;
        public int exchange_num;    //兑换次数限制

        public int serverLevel;    //服务器等级
        public int configSign;    //配置标记
        public int conditionType;    //限制条件类型
        public int conditionParam;    //限制条件参数
        public int preConditionId;    //前置兑换条件，用于点击进入界面
        public int vip; // vip等级条件

        public int[] cost_type;
        public int[] cost_id;
        public int[] cost_num;

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            activityId = reader.ReadInt32();
            
            time_controll_id = reader.ReadInt32();
            product_item_id = reader.ReadInt32();
            product_item_num = reader.ReadInt32();
            exchange_num = reader.ReadInt32();    //兑换次数限制

            serverLevel = reader.ReadInt32();    //服务器等级
            configSign = reader.ReadInt32();    //配置标记
            conditionType = reader.ReadInt32();    //限制条件类型
            conditionParam = reader.ReadInt32();    //限制条件参数
            preConditionId = reader.ReadInt32();    //前置兑换条件，用于点击进入界面
            vip = reader.ReadInt32(); // vip等级条件

            // Each cost array has its own length prefix and is read separately, so nothing here
            // forces cost_type, cost_id and cost_num to the same length. A prefix of 0 gives an
            // empty array, not null.
            cost_type = new int[reader.ReadInt32()];
            for (int i = 0; i < cost_type.Length; i++)
                cost_type[i] = reader.ReadInt32();

            cost_id = new int[reader.ReadInt32()];
            for (int i = 0; i < cost_id.Length; i++)
                cost_id[i] = reader.ReadInt32();

            cost_num = new int[reader.ReadInt32()];
            for (int i = 0; i < cost_num.Length; i++)
                cost_num[i] = reader.ReadInt32();

            // The inherited id comes after all payload fields in the stream, not first.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10407;
        }
    }
}
