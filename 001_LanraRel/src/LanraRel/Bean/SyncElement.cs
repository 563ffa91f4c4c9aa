/*
 * Holds a selected element number, a list of ElementInfo beans and a pIndex, and converts them to
 * and from an OctetsStream as fields 1, 2 and 62, each written only when non-zero or non-empty and
 * followed by a zero end byte. unmarshal recreates the list through init, then reads tags until
 * the end byte, rebuilding the list from a container field and skipping unknown ids.
 * selectedElement and pIndex are not cleared before reading, so they keep their values when their
 * fields are absent.
 */
namespace LanraRel.Bean
{
    using System.Collections.Generic;
    using System;

    public class SyncElement : IBean
    {
        public const int BEAN_TYPE = 0x1d8ae;
        public int pIndex;
        public int selectedElement;
        public List<ElementInfo> elementInfos;

        /// <summary>
        /// selectedElement is stored as given and the elements are copied into a new list; null
        /// gives an empty list.
        /// </summary>
        public SyncElement(int selectedElement, ICollection<ElementInfo> elementInfos)
        {
            this.selectedElement = selectedElement;
            this.elementInfos = new List<ElementInfo>();
            if (elementInfos != null)
            {
                this.elementInfos.AddRange(elementInfos);
            }
        }

        public SyncElement()
        {
            this.elementInfos = new List<ElementInfo>();
        }

        /// <summary>
        /// Zeroes selectedElement and clears the list in place; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            this.selectedElement = 0;
            this.elementInfos.Clear();
        }

        /// <summary>
        /// Copies selectedElement and b's elements into the existing list; pIndex is not copied,
        /// and a null list in b leaves elementInfos empty.
        /// </summary>
        public void assign(ref SyncElement b)
        {
            this.selectedElement = b.selectedElement;
            this.elementInfos.Clear();
            if (b.elementInfos != null)
            {
                this.elementInfos.AddRange(b.elementInfos);
            }
        }

        public int Type()
        {
            return 0x1d8ae;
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
        /// Only the list is recreated; unmarshal calls this first.
        /// </summary>
        public void init()
        {
            this.elementInfos = new List<ElementInfo>();
        }

        public static SyncElement create()
        {
            SyncElement element = new SyncElement();
            return element;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.selectedElement != 0)
            {
                // Tag 4 is field 1 with kind 0.
                s.marshal1(4).marshal(this.selectedElement);
            }
            if ((this.elementInfos != null) && (this.elementInfos.Count > 0))
            {
                // 0x0b = 11 gives field 2 (11 >> 2) with container kind 3, followed by element
                // kind 2 for the ElementInfo beans.
                s.marshal2(0xb02).marshalUInt(this.elementInfos.Count);
                for (int i = 0; i < this.elementInfos.Count; i++)
                {
                    s.marshal(this.elementInfos[i]);
                }
            }
            if (this.pIndex != 0)
            {
                // 0xf8 is field 62 with kind 0.
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            // The zero byte ends the bean; unmarshal returns on field id 0.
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
                        this.selectedElement = s.unmarshalInt(len);
                        break;

                    case 2:
                        {
                            // Clearing first means a repeated field 2 keeps only its last
                            // occurrence.
                            this.elementInfos.Clear();
                            if (len == 3)
                            {
                                // A container has a second byte; any bit above the low three
                                // routes the field to unmarshalSkipVarSub and leaves the list
                                // empty.
                                len = s.unmarshalUInt1();
                                if ((len >> 3) != 0)
                                {
                                    s.unmarshalSkipVarSub(len);
                                }
                                else
                                {
                                    len &= 7;
                                    int count = s.unmarshalUInt();
                                    // Preallocation is capped at 0x10000: a count of 3 reserves 3
                                    // slots, 70000 reserves 65536.
                                    this.elementInfos.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        // A fresh ElementInfo from create() is decoded for each
                                        // element, with len as the element kind.
                                        this.elementInfos.Add(s.unmarshalBeanKV(ElementInfo.create(), len));
                                        count--;
                                    }
                                }
                            }
                            else
                            {
                                // A field 2 of non-container kind is skipped and the list stays
                                // empty.
                                s.unmarshalSkipVar(len);
                            }
                            break;
                        }
                    case 0x3e:
                        this.pIndex = s.unmarshalInt(len);
                        break;

                    default:
                        // Unknown field ids are skipped by their kind.
                        s.unmarshalSkipVar(len);
                        break;
                }
            }
        }
    }
}
