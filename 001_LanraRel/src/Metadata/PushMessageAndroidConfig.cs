/*
 * Two arrays of scheduled message definitions: one for general messages carrying a full date, and
 * one for not-logged-in messages carrying only a time of day. Load reads the common array first
 * and then the not-logged-in array. Each array is a count followed, per slot, by a presence flag
 * and, when the flag is set, a record created by MetaFactory and filled field by field. Both
 * arrays are replaced on every Load, and slots whose flag is false are left null.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class PushMessageAndroidConfig : Config, ILoadable
    {
        /// <summary>
        /// A message with title and content text, a calendar date and time, and repeat settings.
        /// Load reads exactly in field order: two strings, then nine 32-bit ints from year to
        /// repeatingUnit.
        /// </summary>
        public sealed class CommonPushMessage : IMetadata, ILoadable
        {
            public LocaleText title;
            public LocaleText content;
            public int year = 0;
            public int month = 0;
            public int day = 0;
            public int hour = 0;
            public int minute = 0;
            public int second = 0;
            public int repeatingNum = 0;
            public int repeatingInterval = 0;
            public int repeatingUnit = 0;

//hook: EXTEND MEMBER VARIABLE DEFINE

            public CommonPushMessage()
            {
            }

//hook: EXTEND CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                // Only the text member of each LocaleText is set from the stream.
                this.title.text = reader.ReadString();
                this.content.text = reader.ReadString();
                this.year = reader.ReadInt32();
                this.month = reader.ReadInt32();
                this.day = reader.ReadInt32();
                this.hour = reader.ReadInt32();
                this.minute = reader.ReadInt32();
                this.second = reader.ReadInt32();
                this.repeatingNum = reader.ReadInt32();
                this.repeatingInterval = reader.ReadInt32();
                this.repeatingUnit = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10569;
            }
//hook: UNREACHABLE METHODS
        }

        /// <summary>
        /// Like CommonPushMessage but without the date fields: Load reads two strings, then six
        /// ints from hour to repeatingUnit.
        /// </summary>
        public sealed class NotLoggedInPushMessage : IMetadata, ILoadable
        {
            public LocaleText title;
            public LocaleText content;
            public int hour = 0;
            public int minute = 0;
            public int second = 0;
            public int repeatingNum = 0;
            public int repeatingInterval = 0;
            public int repeatingUnit = 0;

//hook: EXTEND MEMBER VARIABLE DEFINE

            public NotLoggedInPushMessage()
            {
            }

//hook: EXTEND CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                this.title.text = reader.ReadString();
                this.content.text = reader.ReadString();
                this.hour = reader.ReadInt32();
                this.minute = reader.ReadInt32();
                this.second = reader.ReadInt32();
                this.repeatingNum = reader.ReadInt32();
                this.repeatingInterval = reader.ReadInt32();
                this.repeatingUnit = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10570;
            }
//hook: UNREACHABLE METHODS
        }

        /// <summary>
        /// Both arrays are null until Load runs; afterwards each holds one slot per counted entry,
        /// and any slot may be null.
        /// </summary>
        public CommonPushMessage[] commonPushMessages = null;
        public NotLoggedInPushMessage[] notLoggedInPushMessages = null;

//hook: EXTEND MEMBER VARIABLE DEFINE

        public PushMessageAndroidConfig()
        {
        }

//hook: EXTEND CONSTRUCTOR

        public override void Load(IOctetsReader reader)
        {
            // The array length is the count read from the stream, so a count of zero gives an
            // empty array and no records follow for this section.
            this.commonPushMessages = new CommonPushMessage[reader.ReadInt32()];
            for (int i = 0; i < this.commonPushMessages.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    this.commonPushMessages[i] = (CommonPushMessage)MetaFactory.Create(10569);
                    this.commonPushMessages[i].Load(reader);
                }
            }
            // This count is read right after the last common record, so the two sections must
            // appear in this order in the data.
            this.notLoggedInPushMessages = new NotLoggedInPushMessage[reader.ReadInt32()];
            for (int i = 0; i < this.notLoggedInPushMessages.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    this.notLoggedInPushMessages[i] = (NotLoggedInPushMessage)MetaFactory.Create(10570);
                    this.notLoggedInPushMessages[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10568;
        }
//hook: UNREACHABLE METHODS
    }
}
