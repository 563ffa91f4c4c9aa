/*
 * Request bean holding a list of 64-bit role ids. It is serialized into an OctetsStream as
 * collection field 1, followed by pIndex as field 62 and the MARSHAL0 end marker. A collection is
 * written as a two-byte header, an element count and then each value. Reading checks the header,
 * sizes the list and reads the elements one by one. Null or empty lists are left off the wire, and
 * unmarshal calls init so each read starts from a new list.
 */
using Unique;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    //请求查看多个角色是否在线
    public class IsRolesOnline: IBean
    {
        public const int BEAN_TYPE = 249;

        public int pIndex;
        public List<long> otherRids;//其他角色的rid


        public IsRolesOnline(ICollection<long> otherRids)
        {
            this.otherRids = new List<long>();
            if(otherRids!=null)
                this.otherRids.AddRange(otherRids);
        }

        public IsRolesOnline()
        {
            this.otherRids = new List<long>();
        }

        public void reset()
        {
            otherRids.Clear();
        }

        public void assign(ref IsRolesOnline b)
        {
            otherRids.Clear();
            if(b.otherRids!=null)
                otherRids.AddRange(b.otherRids);
        }

        public int Type()
        {
            return IsRolesOnline.BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 1 << 6;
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

        public void init()
        {
            this.otherRids = new List<long>();
        }

        public static IsRolesOnline create()
        {
            IsRolesOnline v = new IsRolesOnline();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (otherRids != null && otherRids.Count > 0)
    		{
				// 7<<8 puts 7 in the high byte, read back as field id 1 (7 >> 2) with type code 3
				// (7 & 3). The low byte 0 is the element kind later passed to unmarshalLongKV.
				os.marshal2(7<<8);
				os.marshalUInt(otherRids.Count);
				foreach (long _v in otherRids)
				{
				    os.marshal(_v);
				}
    		}
		
			if (pIndex != 0)
			{
				os.marshal1(62<<2 | Octets.MARSHALn);
				os.marshal(pIndex);
			}
			return os.marshal1(Octets.MARSHAL0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (;;) 
			{
				int first = os.unmarshalUInt1();
				int second = first & 0x3;
				switch (first >> 2)
				{
				case 0:
					return os;
		
				case 1:
    				otherRids.Clear();
					if (second != Octets.MARSHALc)
					{
						os.unmarshalSkipVar(second);
					}
					else
					{
						int third = os.unmarshalUInt1();
						// A sub-header with any bit set from bit 3 upward is not read as a plain
						// element list, so the whole value is skipped and the list stays empty.
						if (third >> 3 != 0)
						{
							os.unmarshalSkipVarSub(third);
						}
						else
						{
							third &= 7;
							int n = os.unmarshalUInt();
							// Capacity is capped at 1<<16 = 65536, so a large count cannot force a
							// large allocation up front; Add still grows the list past that when n
							// is bigger.
							otherRids.Capacity = (n < (1<<16)) ? n : (1<<16);
							for (;n > 0;--n)
							{
								otherRids.Add(os.unmarshalLongKV(third));
							}
						}
					}
					break;
				
					case 62:
					pIndex = os.unmarshalInt(second);
					break;
				default:
					os.unmarshalSkipVar(second);
					break;
				}
			}
		}
		

    }
}
