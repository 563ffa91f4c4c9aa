/*
 * Reads one operation activity row: activityId, timeId and pageType as integers, then three
 * strings, and the id last. The layout is the same as OldUserReturnTemplate, under type code
 * 10468.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class OperationActivityTemplate : Template, ILoadable
    {
        public int activityId;
        public int timeId;
        public int pageType;//活动类型 1：数据 2：图片 3：图文
        public string activityName;
        public string atlasPath;
        public string imagePath;

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            activityId = reader.ReadInt32();
            timeId = reader.ReadInt32();
            pageType = reader.ReadInt32();
            activityName = reader.ReadString();
            atlasPath = reader.ReadString();
            imagePath = reader.ReadString();
            // Reading id last matches the stream order shared by every template here.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10468;
        }
    }
}
