/*
 * Uses the same two-section layout as the other message config, but with slimmer records. Load
 * reads a count-prefixed array of common messages, then a count-prefixed array of not-logged-in
 * messages. Each slot is preceded by a presence flag, and present records are created through
 * MetaFactory and filled by their own Load. Arrays are rebuilt on each Load and absent slots stay
 * null. Records carry only content text, with no title, and a single repeatInterval.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class PushMessageIOSConfig : Config, ILoadable
    {
        /// <summary>
        /// Load reads the content text, then six date and time ints, then repeatInterval, in
        /// exactly that order.
        /// </summary>
        public sealed class CommonPushMessage : IMetadata, ILoadable
        {
            public LocaleText content;
            public int year = 0;
            public int month = 0;
            public int day = 0;
            public int hour = 0;
            public int minute = 0;
            public int second = 0;
            public int repeatInterval = 0;

//hook: EXTEND MEMBER VARIABLE DEFINE

            public CommonPushMessage()
            {
            }

//hook: EXTEND CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                this.content.text = reader.ReadString();
                this.year = reader.ReadInt32();
                this.month = reader.ReadInt32();
                this.day = reader.ReadInt32();
                this.hour = reader.ReadInt32();
                this.minute = reader.ReadInt32();
                this.second = reader.ReadInt32();
                this.repeatInterval = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10572;
            }
//hook: UNREACHABLE METHODS
        }

        /// <summary>
        /// Load reads the content text, a time of day, notLoggedInDays and repeatInterval, in that
        /// order.
        /// </summary>
        public sealed class NotLoggedInPushMessage : IMetadata, ILoadable
        {
            public LocaleText content;
            public int hour = 0;
            public int minute = 0;
            public int second = 0;
            public int notLoggedInDays = 0;
            public int repeatInterval = 0;

//hook: EXTEND MEMBER VARIABLE DEFINE

            public NotLoggedInPushMessage()
            {
            }

//hook: EXTEND CONSTRUCTOR

            public void Load(IOctetsReader reader)
            {
                this.content.text = reader.ReadString();
                this.hour = reader.ReadInt32();
                this.minute = reader.ReadInt32();
                this.second = reader.ReadInt32();
                this.notLoggedInDays = reader.ReadInt32();
                this.repeatInterval = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10573;
            }
//hook: UNREACHABLE METHODS
        }

        public CommonPushMessage[] commonPushMessages = null;
        public NotLoggedInPushMessage[] notLoggedInPushMessages = null;

//hook: EXTEND MEMBER VARIABLE DEFINE

        public PushMessageIOSConfig()
        {
        }

//hook: EXTEND CONSTRUCTOR

        public override void Load(IOctetsReader reader)
        {
            // A count of zero yields an empty array, and the stream moves straight to the second
            // section.
            this.commonPushMessages = new CommonPushMessage[reader.ReadInt32()];
            for (int i = 0; i < this.commonPushMessages.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    this.commonPushMessages[i] = (CommonPushMessage)MetaFactory.Create(10572);
                    this.commonPushMessages[i].Load(reader);
                }
            }
            // The second section follows the last common record directly.
            this.notLoggedInPushMessages = new NotLoggedInPushMessage[reader.ReadInt32()];
            for (int i = 0; i < this.notLoggedInPushMessages.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    this.notLoggedInPushMessages[i] = (NotLoggedInPushMessage)MetaFactory.Create(10573);
                    this.notLoggedInPushMessages[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10571;
        }
//hook: UNREACHABLE METHODS
    }
}
