/*
 * Loads a table of error codes with localized descriptions. A static lookup reads this table
 * through the config registered with MetadataManager.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class NetErrorInfoConfig : Config, ILoadable
    {
        public ErrorItem[] errors;

        public struct ErrorItem : IMetadata, ILoadable
        {
            public int code;
            public LocaleText description;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                code = reader.ReadInt32();
                description.text = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return 10421;
            }
        }

        /// <summary>
        /// Scans the errors in order and returns the first entry whose code matches, so with
        /// duplicate codes the earlier entry wins. If the config or its array is absent, or nothing
        /// matches, it returns the fallback text, for example "Unkown error code: 7". A match is
        /// turned into a string through LocaleText's explicit conversion.
        /// </summary>
        public static string GetErrorDescription(int code)
        {
            NetErrorInfoConfig config = MetadataManager.Instance.GetConfig<NetErrorInfoConfig>(false);
            if (config != null && config.errors != null)
            {
                for (int i = 0; i < config.errors.Length; i++)
                {
                    if (config.errors[i].code == code)
                    {
                        return (string)config.errors[i].description;
                    }
                }
            }
            return "Unkown error code: " + code;
        }

        public override void Load(IOctetsReader reader)
        {
            errors = new ErrorItem[reader.ReadInt32()];
            for (int i = 0; i < errors.Length; i++)
            {
                // Load is called on the array element itself, so the struct is filled in place
                // inside the array.
                errors[i].Load(reader);
            }
        }

        public override ushort GetMetadataType()
        {
            return 10420;
        }
    }
}
