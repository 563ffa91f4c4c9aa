/*
 * Defines two configs read from binary metadata. The first is a blacklist config with four display
 * texts and three length-prefixed string lists; the second is a movie config with a path and a
 * play flag per platform. Each Load reads its fields in a fixed order that must match the written
 * data, and each GetMetadataType returns the factory type id for its class.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class CheatToolBlacklistConfig : Config, ILoadable
    {
        public LocaleText title;

        public LocaleText button;

        public LocaleText processWarningMessage;

        public LocaleText packageWarningMessage;

        public string[] processBlacklist;

        public string[] packageBlacklist;

        public string[] packageBlacklist_ios;
        public CheatToolBlacklistConfig()
        {
            // Empty arrays let code go over the lists before Load runs without null checks.
            this.processBlacklist = new string[0];
            this.packageBlacklist = new string[0];
            this.packageBlacklist_ios = new string[0];
        }
        public override void Load(IOctetsReader reader)
        {
            // Only the text of each LocaleText is set, and all four texts are read before any
            // list.
            this.title.text = reader.ReadString();
            this.button.text = reader.ReadString();
            this.processWarningMessage.text = reader.ReadString();
            this.packageWarningMessage.text = reader.ReadString();
            // Each list is an int32 count followed by that many strings. A count of 0 leaves an
            // empty array, and a negative count makes the array creation throw OverflowException.
            this.processBlacklist = new string[reader.ReadInt32()];
            for (int i = 0; i < this.processBlacklist.Length; i++)
            {
                this.processBlacklist[i] = reader.ReadString();
            }
            this.packageBlacklist = new string[reader.ReadInt32()];
            for (int j = 0; j < this.packageBlacklist.Length; j++)
            {
                this.packageBlacklist[j] = reader.ReadString();
            }
            this.packageBlacklist_ios = new string[reader.ReadInt32()];
            for (int k = 0; k < this.packageBlacklist_ios.Length; k++)
            {
                this.packageBlacklist_ios[k] = reader.ReadString();
            }
        }
        public override ushort GetMetadataType()
        {
            return (ushort)MetaFactory.MetaType.CheatToolBlacklistConfig;
        }
    }

    public sealed class TitleMovieConfig : Config, ILoadable
    {
        public string moviePath_IOS;
        public bool isPlay_IOS;
        public string moviePath_Android;
        public bool isPlay_Android;
        public string moviePath_Editor;
        public bool isPlay_Editor;
        public override void Load(IOctetsReader reader)
        {
            // Read as a path and then a flag, for iOS, then Android, then the editor.
            moviePath_IOS = reader.ReadString();
            isPlay_IOS = reader.ReadBoolean();
            moviePath_Android = reader.ReadString();
            isPlay_Android = reader.ReadBoolean();
            moviePath_Editor = reader.ReadString();
            isPlay_Editor = reader.ReadBoolean();
        }
        public override ushort GetMetadataType()
        {
            return (ushort)MetaFactory.MetaType.TitleMovieConfig;
        }
    }
}
