/*
 * Carries a result code, a coin amount and a long score with pIndex, in the same tagged form as
 * CompleteGuildTowerLayer. marshal writes each nonzero value behind a one-byte tag and closes with
 * a zero tag. unmarshal loops over tags until that zero, sending fields 1 to 3 to ret, guildCoin
 * and realHarmScore, and field 62 to pIndex.
 */
namespace LanraRel.Bean
{
    using LanraRel;
    using System;

    public class CompleteGuildTowerLayerRe : IBean
    {
        public const int BEAN_TYPE = 0x1da44;
        public int pIndex;
        public int ret;
        public int guildCoin;
        public long realHarmScore;

        /// <summary>
        /// Values are stored as given; pIndex stays zero.
        /// </summary>
        public CompleteGuildTowerLayerRe(int ret, int guildCoin, long realHarmScore)
        {
            this.ret = ret;
            this.guildCoin = guildCoin;
            this.realHarmScore = realHarmScore;
        }

        public CompleteGuildTowerLayerRe()
        {
        }

        public void reset()
        {
            this.ret = 0;
            this.guildCoin = 0;
            this.realHarmScore = 0L;
        }

        /// <summary>
        /// Copies the three values; pIndex is not copied.
        /// </summary>
        public void assign(ref CompleteGuildTowerLayerRe b)
        {
            this.ret = b.ret;
            this.guildCoin = b.guildCoin;
            this.realHarmScore = b.realHarmScore;
        }

        public int Type()
        {
            return 0x1da44;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 0x40;
        }

        public int getPIndex()
        {
            return this.pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 0x100;
        }

        public void init()
        {
        }

        public static CompleteGuildTowerLayerRe create()
        {
            CompleteGuildTowerLayerRe re = new CompleteGuildTowerLayerRe();
            return re;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 is field 1, kind 0; a zero ret is not written.
            if (this.ret != 0)
            {
                s.marshal1(4).marshal(this.ret);
            }
            if (this.guildCoin != 0)
            {
                s.marshal1(8).marshal(this.guildCoin);
            }
            if (this.realHarmScore != 0)
            {
                // Tag 12 is field 3 with kind 0 and carries the long score; zero is left out.
                s.marshal1(12).marshal(this.realHarmScore);
            }
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            // A zero tag ends the record.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            while (true)
            {
                // Low two bits are the kind, the rest the field: tag 12 gives kind 0 and field 3.
                int tag = s.unmarshalUInt1();
                int type = tag & 3;
                switch (tag >> 2)
                {
                    case 0:
                        return s;

                    case 1:
                        this.ret = s.unmarshalInt(type);
                        break;

                    case 2:
                        this.guildCoin = s.unmarshalInt(type);
                        break;

                    case 3:
                        this.realHarmScore = s.unmarshalLong(type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    default:
                        // Any other field number is skipped by kind.
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
