/*
 * Holds an int list selfItemKeys and a BagItem list selfItemValues as bean type 881, each written
 * as a container field made of a type-3 tag, an element-type byte, a count and the elements.
 * Nothing ties the two list lengths together. init runs first in unmarshal and replaces both list
 * objects, so anything holding the old lists no longer sees the bean's data.
 */
using System;
using System.Collections.Generic;
using Unique;

namespace LanraRel
{
namespace Bean
{
    public class TeamExchangeSelfItemsRe : IBean
    {
        public const int BEAN_TYPE = 881;

        public int pIndex;
        /// <summary>
        ///自己装备 
        /// </summary>
        public List<int> selfItemKeys;
        public List<BagItem> selfItemValues;
        /// <summary>
        /// Each argument is copied into a new list; null gives an empty list.
        /// </summary>
        public TeamExchangeSelfItemsRe(ICollection<int> selfItemKeys, ICollection<BagItem> selfItemValues)
        {
            this.selfItemKeys = new List<int>();
            if (selfItemKeys != null)
                this.selfItemKeys.AddRange(selfItemKeys);

            this.selfItemValues = new List<BagItem>();
            if (selfItemValues != null)
                this.selfItemValues.AddRange(selfItemValues);

        }

        public TeamExchangeSelfItemsRe()
        {
            selfItemKeys = new List<int>();
            selfItemValues = new List<BagItem>();
        }

        /// <summary>
        /// Empties both lists in place without touching pIndex.
        /// </summary>
        public void reset()
        {
            selfItemKeys.Clear();
            selfItemValues.Clear();
        }

        /// <summary>
        /// Copies b's elements into this bean's existing lists, so no list object is shared; a null
        /// list in b leaves the matching list here empty.
        /// </summary>
        public void assign(ref TeamExchangeSelfItemsRe b)
        {
            this.selfItemKeys.Clear();
            if (b.selfItemKeys != null)
                this.selfItemKeys.AddRange(b.selfItemKeys);
            this.selfItemValues.Clear();
            if (b.selfItemValues != null)
                this.selfItemValues.AddRange(b.selfItemValues);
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
        /// Creates new lists instead of clearing the current ones; unmarshal depends on this to
        /// start empty.
        /// </summary>
        public void init()
        {
            selfItemKeys = new List<int>();
            selfItemValues = new List<BagItem>();
        }

        public static TeamExchangeSelfItemsRe create()
        {
            TeamExchangeSelfItemsRe v__ = new TeamExchangeSelfItemsRe();
            return v__;
        }

        public OctetsStream marshal(OctetsStream os__)
        {
            int v__;
            // Null or empty lists are not written, so a reader ends with the empty lists made by
            // init.
            if (selfItemKeys != null && selfItemKeys.Count > 0)
            {
                // 1792 is 0x0700: tag byte 7 means field 1 with type 3, followed by 0, which
                // unmarshal takes as the element type.
                os__.marshal2(1792).marshalUInt(selfItemKeys.Count);
                for (v__ = 0; v__ < selfItemKeys.Count; ++v__)
                    os__.marshal(selfItemKeys[v__]);
            }
            if (selfItemValues != null && selfItemValues.Count > 0)
            {
                // 2818 is 0x0B02: tag byte 11 means field 2 with type 3, followed by element type
                // 2 for the BagItem values.
                os__.marshal2(2818).marshalUInt(selfItemValues.Count);
                for (v__ = 0; v__ < selfItemValues.Count; ++v__)
                    os__.marshal(selfItemValues[v__]);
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
                        selfItemKeys.Clear();
                        // Any value type other than 3 is not a list; it is skipped, and
                        // selfItemKeys stays empty.
                        if (type__ != 3)
                            os__.unmarshalSkipVar(type__);
                        else
                        {
                            type__ = os__.unmarshalUInt1();
                            // Set bits above the low three in the sub-type byte send the whole
                            // value to unmarshalSkipVarSub.
                            if ((type__ >> 3) > 0)
                  os__.unmarshalSkipVarSub(type__);
                            else
                            {
                                type__ &= 7;
                                v__ = os__.unmarshalUInt();
                                // The 65536 cap only limits preallocation; with a count of 70000
                                // the loop still reads 70000 keys.
                                selfItemKeys.Capacity = v__ < 65536 ? v__ : 65536;
                                for (; v__ > 0; --v__)
                                    selfItemKeys.Add(os__.unmarshalIntKV(type__));
                            }
                        }
                        break;
                    case 2:
                        selfItemValues.Clear();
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
                                selfItemValues.Capacity = v__ < 65536 ? v__ : 65536;
                                for (; v__ > 0; --v__)
                                    selfItemValues.Add(os__.unmarshalBeanKV(BagItem.create(), type__));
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
