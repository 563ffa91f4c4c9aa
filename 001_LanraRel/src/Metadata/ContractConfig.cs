/*
 * Four localized strings for a contract prompt, read in fixed order: title, content, accept label
 * and decline label. The class carries the Lua.Wrappable attribute.
 */
using Unique.IO;

namespace Metadata
{
    [Lua.Wrappable]
    public sealed class ContractConfig : Config, ILoadable
    {
        // 标题
        public LocaleText title;

        // 内容
        public LocaleText content;

        // 同意
        public LocaleText ok;

        // 拒绝
        public LocaleText cancel;

        public ContractConfig() { }

        public override void Load(IOctetsReader reader)
        {
            // Only the text field of each LocaleText is filled from the stream.
            title.text = reader.ReadString();
            content.text = reader.ReadString();
            ok.text = reader.ReadString();
            cancel.text = reader.ReadString();
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.CONTRACT_CONFIG;
        }
    }
}
