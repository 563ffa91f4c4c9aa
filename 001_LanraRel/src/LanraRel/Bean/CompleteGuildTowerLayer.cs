/*
 * Holds a long score and a layer id together with pIndex, and writes them as a tagged record. Each
 * nonzero value goes out behind a one-byte tag made of field number and kind, and a zero tag ends
 * the record. unmarshal reads tags back until that zero, fills the known fields and skips the
 * others. The class has no reference fields, so init has nothing to allocate.
 */
namespace LanraRel.Bean
{
    using LanraRel;
    using System;

    public class CompleteGuildTowerLayer : IBean
    {
        public const int BEAN_TYPE = 0x1da43;
        public int pIndex;
        /// <summary>
        /// Field 1 on the wire, kind 0.
        /// </summary>
        public long harmScore;
        public int layerId;

        public CompleteGuildTowerLayer(long harmScore, int layerId)
        {
            this.harmScore = harmScore;
            this.layerId = layerId;
        }

        /// <summary>
        /// All fields start at zero, and marshal would then write only the zero terminator.
        /// </summary>
        public CompleteGuildTowerLayer()
        {
        }

        public void reset()
        {
            this.harmScore = 0L;
            this.layerId = 0;
        }

        public void assign(ref CompleteGuildTowerLayer b)
        {
            this.harmScore = b.harmScore;
            this.layerId = b.layerId;
        }

        public int Type()
        {
            return 0x1da43;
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

        public static CompleteGuildTowerLayer create()
        {
            CompleteGuildTowerLayer layer = new CompleteGuildTowerLayer();
            return layer;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 is field 1, kind 0; kind 0 serves both the long and the int fields here.
            if (this.harmScore != 0)
            {
                s.marshal1(4).marshal(this.harmScore);
            }
            // Tag 8 is field 2, kind 0, written only when the id is nonzero.
            if (this.layerId != 0)
            {
                s.marshal1(8).marshal(this.layerId);
            }
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            while (true)
            {
                // Tag 8, for example, splits into kind 0 and field 2, which routes to layerId.
                int tag = s.unmarshalUInt1();
                int type = tag & 3;
                switch (tag >> 2)
                {
                    case 0:
                        return s;

                    case 1:
                        this.harmScore = s.unmarshalLong(type);
                        break;

                    case 2:
                        this.layerId = s.unmarshalInt(type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    default:
                        // Unknown fields are skipped by kind so reading goes on to the zero tag.
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
