/*
 * Carries one chat message parameter: a type number, a list of long values and a raw Octets
 * payload, in the tagged stream format. marshal writes paramType as field 1, the values as field 2
 * behind a two-byte collection header with element kind 0, the payload as field 3 with kind 1, and
 * pIndex as field 62. Each is written only when non-zero or non-empty, and a zero tag follows.
 * unmarshal gets fresh containers from init and reads tags until that zero.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    public class ChatMessageParam : IBean
    {
        public const int BEAN_TYPE = 613;

        /// <summary>
        /// reset and assign skip pIndex; only setPIndex and field 62 change it.
        /// </summary>
        public int pIndex;

        public int paramType;

        /// <summary>
        /// paramValues holds plain longs, so copying the list in the constructor or in assign gives
        /// values fully independent of the source.
        /// </summary>
        public List<long> paramValues;

        /// <summary>
        /// paramContent is an Octets buffer, not a string; marshal tests it with empty() and writes
        /// it with kind 1.
        /// </summary>
        public Octets paramContent;

        public ChatMessageParam(int paramType, ICollection<long> paramValues, Octets paramContent)
        {
            this.paramType = paramType;
            if (paramValues != null)
            {
                this.paramValues = new List<long>(paramValues);
            }
            else
            {
                this.paramValues = new List<long>();
            }
            // A new Octets is created and filled from the argument through replace, so the field
            // is never the caller's object itself; a null argument leaves it as the new, unfilled
            // Octets.
            this.paramContent = new Octets();
            if (paramContent != null) this.paramContent.replace(paramContent);
        }
        public ChatMessageParam()
        {
            paramValues = new List<long>();
            paramContent = new Octets();
        }

        public void reset()
        {
            paramType = 0;
            // reset clears the list and the buffer in place instead of reallocating them.
            paramValues.Clear();
            paramContent.clear();
        }

        public void assign(ref ChatMessageParam b)
        {
            paramType = b.paramType;
            // The values are cleared and then copied; a null source list leaves them empty.
            paramValues.Clear();
            if (b.paramValues != null)
            {
                paramValues.AddRange(b.paramValues);
            }
            // A null source payload clears this one instead of leaving the old bytes.
            if (b.paramContent != null)
            {
                paramContent.replace(b.paramContent);
            }
            else
            {
                paramContent.clear();
            }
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
            return 8 * 256;
        }

        public void init()
        {
            // init allocates new containers, so objects handed out before unmarshal stay
            // untouched.
            paramValues = new List<long>();
            paramContent = new Octets();
        }

        public static ChatMessageParam create()
        {
            ChatMessageParam me = new ChatMessageParam();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 * 1 + 0 = 4 marks field 1 with kind 0; a paramType of 0 is not written.
            if (paramType != 0)
                s.marshal1(4 * 1 + 0).marshal(paramType);
            if (paramValues != null && paramValues.Count > 0)
            {
                // 4 * 704 + 0 = 2816 = 0x0B00. Its high byte gives field 11 >> 2 = 2 with
                // collection kind 3, and its low byte gives element kind 0, used here for plain
                // numbers rather than the kind 2 used for bean lists.
                s.marshal2(4 * 704 + 0).marshalUInt(paramValues.Count);
                for (int i = 0; i < paramValues.Count; ++i)
                    s.marshal(paramValues[i]);
            }
            // Tag 4 * 3 + 1 = 13 marks field 3 with kind 1, the same kind used for strings
            // elsewhere.
            if (!paramContent.empty())
                s.marshal1(4 * 3 + 1).marshal(paramContent);
            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            // The zero tag ends the bean and stops unmarshal's loop.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (; ; )
            {
                int i = s.unmarshalUInt1();
                int c = i & 3;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        paramType = s.unmarshalInt(c);
                        break;
                    case 2:
                        {
                            // Clearing first means a repeated field 2 replaces the values, and a
                            // field that is skipped below leaves them empty.
                            paramValues.Clear();
                            // Only kind 3 is read as a list; any other kind is skipped as a single
                            // value.
                            if (c != 3)
                            {
                                s.unmarshalSkipVar(c);
                                break;
                            }
                            c = s.unmarshalUInt1();
                            // A second header byte with bits above the low three set is skipped
                            // through unmarshalSkipVarSub.
                            if (c >> 3 != 0)
                            {
                                s.unmarshalSkipVarSub(c);
                                break;
                            }
                            c &= 7;
                            int n = s.unmarshalUInt();
                            // The capacity reserved up front is capped: a count of 10 reserves 10,
                            // while a count of 70000 reserves 65536 and the list grows further
                            // during the loop.
                            paramValues.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; --n)
                                paramValues.Add(s.unmarshalLongKV(c));
                            break;
                        }
                    case 3:
                        // Field 3 fills the Octets object that init just created, passing the
                        // kind.
                        s.unmarshal(paramContent, c);
                        break;
                    // Field numbers 4 to 61 are not used here and are skipped by kind.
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
                    // Field numbers above 62 are skipped likewise.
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
