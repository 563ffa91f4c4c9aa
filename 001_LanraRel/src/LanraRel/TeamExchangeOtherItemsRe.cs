/*
 * Holds an int list otherItemKeys and a BagItem list otherItemValues as bean type 882, and encodes
 * each list as a container field: a tag with type 3, an element-type byte, a count, then the
 * elements. The two lists travel as separate fields, and no code here checks their lengths against
 * each other. unmarshal starts with init, which installs fresh lists, so references to the old
 * list objects stop reflecting the bean.
 */
using System;
using System.Collections.Generic;
using Unique;

namespace LanraRel
{
namespace Bean
{
    public class TeamExchangeOtherItemsRe : IBean
    {
        public const int BEAN_TYPE = 882;

        public int pIndex;
        /// <summary>
        ///对方模块装备 
        /// </summary>
        public List<int> otherItemKeys;
        public List<BagItem> otherItemValues;
        /// <summary>
        /// Copies the given collections into new lists; a null argument yields an empty list.
        /// </summary>
        public TeamExchangeOtherItemsRe(ICollection<int> otherItemKeys, ICollection<BagItem> otherItemValues)
        {
            this.otherItemKeys = new List<int>();
            if (otherItemKeys != null)
                this.otherItemKeys.AddRange(otherItemKeys);

            this.otherItemValues = new List<BagItem>();
            if (otherItemValues != null)
                this.otherItemValues.AddRange(otherItemValues);

        }

        public TeamExchangeOtherItemsRe()
        {
            otherItemKeys = new List<int>();
            otherItemValues = new List<BagItem>();
        }

        /// <summary>
        /// Clears both lists in place; pIndex is not changed.
        /// </summary>
        public void reset()
        {
            otherItemKeys.Clear();
            otherItemValues.Clear();
        }

        /// <summary>
        /// Clears this bean's own lists and refills them from b's, so the two beans never share
        /// list objects; a null list in b leaves the matching list here empty.
        /// </summary>
        public void assign(ref TeamExchangeOtherItemsRe b)
        {
            this.otherItemKeys.Clear();
            if (b.otherItemKeys != null)
                this.otherItemKeys.AddRange(b.otherItemKeys);
            this.otherItemValues.Clear();
            if (b.otherItemValues != null)
                this.otherItemValues.AddRange(b.otherItemValues);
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
            return 64;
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
            return 10240;
        }

        /// <summary>
        /// Runs at the start of unmarshal and replaces the lists rather than clearing them.
        /// </summary>
        public void init()
        {
            otherItemKeys = new List<int>();
            otherItemValues = new List<BagItem>();
        }

        public static TeamExchangeOtherItemsRe create()
        {
            TeamExchangeOtherItemsRe v__ = new TeamExchangeOtherItemsRe();
            return v__;
        }

        public OctetsStream marshal(OctetsStream os__)
        {
            int v__;
            // A null or empty list is left out entirely, and the reader then keeps the empty list
            // that init created.
            if (otherItemKeys != null && otherItemKeys.Count > 0)
            {
                // 1792 is 0x0700: tag byte 7 is field 1 with type 3, and the 0 that follows is
                // what unmarshal reads as the element type.
                os__.marshal2(1792).marshalUInt(otherItemKeys.Count);
                for (v__ = 0; v__ < otherItemKeys.Count; ++v__)
                    os__.marshal(otherItemKeys[v__]);
            }
            if (otherItemValues != null && otherItemValues.Count > 0)
            {
                // 2818 is 0x0B02: tag byte 11 is field 2 with type 3, and the 2 is read back as
                // the element type for the BagItem entries.
                os__.marshal2(2818).marshalUInt(otherItemValues.Count);
                for (v__ = 0; v__ < otherItemValues.Count; ++v__)
                    os__.marshal(otherItemValues[v__]);
            }
            if (pIndex != 0) os__.marshal1(248).marshal(pIndex);
            return os__.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os__)
        {
            init();
            while (true)
            {
                int tag__ = os__.unmarshalUInt1();
                int type__ = tag__ & 3;
                int v__;
                switch (tag__ >> 2)
                {
                    case 0:
                        return os__;
                    case 1:
                        otherItemKeys.Clear();
                        // A field 1 that is not a container is skipped, and the list stays empty.
                        if (type__ != 3)
                            os__.unmarshalSkipVar(type__);
                        else
                        {
                            type__ = os__.unmarshalUInt1();
                            // A sub-type byte with any bit set above the low three is skipped
                            // whole through unmarshalSkipVarSub.
                            if ((type__ >> 3) > 0)
                  os__.unmarshalSkipVarSub(type__);
                            else
                            {
                                type__ &= 7;
                                v__ = os__.unmarshalUInt();
                                // Capacity is capped at 65536 so that a large count cannot
                                // preallocate without bound; a count of 100000 still adds all
                                // 100000 items, and the list grows as it goes.
                                otherItemKeys.Capacity = v__ < 65536 ? v__ : 65536;
                                for (; v__ > 0; --v__)
                                    otherItemKeys.Add(os__.unmarshalIntKV(type__));
                            }
                        }
                        break;
                    case 2:
                        otherItemValues.Clear();
                        if (type__ != 3)
                            os__.unmarshalSkipVar(type__);
                        else
                        {
                            type__ = os__.unmarshalUInt1();
                            if ((type__ >> 3) > 0)
                  os__.unmarshalSkipVarSub(type__);
                            else
                            {
                                type__ &= 7;
                                v__ = os__.unmarshalUInt();
                                otherItemValues.Capacity = v__ < 65536 ? v__ : 65536;
                                for (; v__ > 0; --v__)
                                    otherItemValues.Add(os__.unmarshalBeanKV(BagItem.create(), type__));
                            }
                        }
                        break;
                    // pIndex
                    case 62:
                        pIndex = os__.unmarshalInt(type__);
                        break;
                    default:
                        os__.unmarshalSkipVar(type__);
                        break;
                }
            }
        }
    }
}
}
