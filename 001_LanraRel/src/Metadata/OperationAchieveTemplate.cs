/*
 * Reads one achievement row in declaration order: operationActivityId, the des string, seven more
 * integers, and the id last. Every field is read once and none is optional, so the stream must
 * carry all ten values.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class OperationAchieveTemplate : Template, ILoadable
    {
        public int operationActivityId;//活动ID
        public string des;//描述
        public int timeId;//时间控制ID
        public int serverLevel;//服务器等级
        public int achieveTableType;//成就表类型 [values:{1:"日常类",2:"累计成就" 3:"远程任务（推广活动使用，配置具体任务ID）"}]
        public int AchieveType;//成就类型,对应具体story事件ID或者任务ID
        public int conditionParam;//前置条件参数
        public int awardId;//奖励包
        public int targetWindow;// 完成目标自动跳转界面，具体参考完成目标自动跳转功能，该功能作废重置为0，不需要处理

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            operationActivityId = reader.ReadInt32();
            // The string is second, between two integers, so the layout does not put all integers
            // first. A change to this read shifts every later field.
            des = reader.ReadString();
            timeId = reader.ReadInt32();
            serverLevel = reader.ReadInt32();
            achieveTableType = reader.ReadInt32();
            AchieveType = reader.ReadInt32();
            conditionParam = reader.ReadInt32();
            awardId = reader.ReadInt32();
            targetWindow = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10467;
        }
    }
}
