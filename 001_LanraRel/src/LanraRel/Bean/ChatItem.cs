/*
 * Pairs a RoleInfo bean with a BagItem bean and writes them as nested beans in the tagged stream
 * format. Each nested bean gets its own tag (fields 1 and 2, kind 2) followed by its own marshal
 * output, and both are removed again when they add almost nothing. unmarshal creates fresh nested
 * beans through init and has the stream fill them as their tags arrive. pIndex travels as field
 * 62, and a zero tag ends the bean.
 */
using System;

namespace LanraRel.Bean
{
    public class ChatItem : IBean
    {
        public const int BEAN_TYPE = 629;

        /// <summary>
        /// reset and assign leave pIndex alone; setPIndex and field 62 are the only ways it
        /// changes.
        /// </summary>
        public int pIndex;

        public RoleInfo roleInfo;

        public BagItem bagItem;

        /// <summary>
        /// Both members take the given beans.
        /// </summary>
        public ChatItem(RoleInfo roleInfo, BagItem bagItem)
        {
            this.roleInfo = roleInfo;
            this.bagItem = bagItem;
        }
        public ChatItem()
        {
            // The parameterless constructor, create and init always supply both nested beans, so
            // reset, assign and marshal can call into them.
            roleInfo = RoleInfo.create();
            bagItem = BagItem.create();
        }

        public void reset()
        {
            // Each nested bean resets itself, and this bean keeps the same instances.
            roleInfo.reset();
            bagItem.reset();
        }

        public void assign(ref ChatItem b)
        {
            // Copying goes through the nested beans' assign, so this bean keeps its own instances
            // instead of taking b's; pIndex is not copied.
            roleInfo.assign(ref b.roleInfo);
            bagItem.assign(ref b.bagItem);
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 2 * 32;
        }

        public int getPIndex()
        {
            return pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 8 * 128;
        }

        public void init()
        {
            // init replaces both nested beans with new ones, so instances handed out before
            // unmarshal are left as they were.
            roleInfo = RoleInfo.create();
            bagItem = BagItem.create();
        }

        public static ChatItem create()
        {
            ChatItem me = new ChatItem();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            {
                // bak records the stream size before the tag byte, so the whole field can be
                // removed afterwards.
                int bak = s.size();
                roleInfo.marshal(s.marshal1(4 * 1 + 2));
                // Tag 4 * 1 + 2 = 6 takes one byte. If the nested output is a single byte, the
                // growth is 2, which is under 3, so resize(bak) drops both and an empty roleInfo
                // adds nothing to the stream.
                if (s.size() - bak < 3)
                    s.resize(bak);
            }

            {
                int bak = s.size();
                // The same write-then-trim step for bagItem, under tag 4 * 2 + 2 = 10.
                bagItem.marshal(s.marshal1(4 * 2 + 2));
                if (s.size() - bak < 3)
                    s.resize(bak);
            }

            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            // The zero tag ends the bean; unmarshal returns when it reads it.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (; ; )
            {
                // Tag 6 splits into field 6 >> 2 = 1 and kind 6 & 3 = 2, the kind used for nested
                // beans.
                int i = s.unmarshalUInt1();
                int c = i & 3;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        // The roleInfo that init just created is filled in place, with the kind c
                        // passed along.
                        s.unmarshalBean(roleInfo, c);
                        break;
                    case 2:
                        // Field 2 fills the bagItem created by init in the same way.
                        s.unmarshalBean(bagItem, c);
                        break;
                    // Field numbers 3 to 61 are unknown here and are skipped by kind.
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                    case 58:
                    case 59:
                    case 60:
                    case 61:
                        {
                            s.unmarshalSkipVar(c);
                            break;
                        }
                    case 62:
                        pIndex = s.unmarshalInt(c);
                        break;
                    // Field numbers above 62 are skipped as well.
                    default:
                        {
                            s.unmarshalSkipVar(c);
                            break;
                        }
                }

            }
        }
    }
}
