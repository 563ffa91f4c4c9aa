/*
 * Pairs an int id with a nested CArmory bean and a pIndex, and converts them to and from an
 * OctetsStream as field 1 (id), field 2 (the nested armory) and field 62 (pIndex), ending with a
 * zero byte. The armory field is set after construction or init, and reset, assign and marshal
 * call into it without a null check.
 */
namespace LanraRel.Bean
{
    using System;

    public class SyncArmory : IBean
    {
        public const int BEAN_TYPE = 0x2b4;
        public int pIndex;
        public int id;
        public CArmory armory;

        /// <summary>
        /// The armory argument is stored; a null argument leaves a fresh CArmory.
        /// </summary>
        public SyncArmory(int id, CArmory armory)
        {
            this.id = id;
            this.armory = armory ?? CArmory.create();
        }

        public SyncArmory()
        {
            this.armory = CArmory.create();
        }

        /// <summary>
        /// Zeroes id and resets the existing CArmory in place; pIndex is untouched.
        /// </summary>
        public void reset()
        {
            this.id = 0;
            this.armory.reset();
        }

        /// <summary>
        /// Copies id and lets CArmory.assign copy the armory data, keeping this object's own
        /// CArmory instance; pIndex is not copied.
        /// </summary>
        public void assign(ref SyncArmory b)
        {
            this.id = b.id;
            this.armory.assign(ref b.armory);
        }

        public int Type()
        {
            return 0x2b4;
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

        /// <summary>
        /// Gives unmarshal a fresh CArmory to decode into; id is not cleared here.
        /// </summary>
        public void init()
        {
            this.armory = CArmory.create();
        }

        public static SyncArmory create()
        {
            SyncArmory armory = new SyncArmory();
            return armory;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.id != 0)
            {
                // Tag 4 is field 1 with kind 0.
                s.marshal1(4).marshal(this.id);
            }
            // Records the size before writing tag 10 (field 2, kind 2) and the nested bean.
            int pos = s.size();
            this.armory.marshal(s.marshal1(10));
            // Fewer than 3 new bytes means only the tag and the nested bean's zero end byte were
            // written, so the armory had nothing to send; the stream is cut back to pos and field
            // 2 is omitted.
            if ((s.size() - pos) < 3)
            {
                s.resize(pos);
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
            for (;;)
            {
                int pos = s.unmarshalUInt1();
                int len = pos & 3;
                switch ((pos >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.id = s.unmarshalInt(len);
                        break;

                    case 2:
                        // Decodes into the CArmory created by init.
                        s.unmarshalBean(this.armory, len);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(len);
                        break;

                    default:
                        s.unmarshalSkipVar(len);
                        break;
                }
            }
        }
    }
}
