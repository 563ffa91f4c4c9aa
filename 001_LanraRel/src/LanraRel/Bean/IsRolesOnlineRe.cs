/*
 * Response bean with two lists, role ids and their online flags. They are written to an
 * OctetsStream as collection fields 1 and 2, followed by pIndex as field 62 and the end marker.
 * The code keeps no link between the lists: each is marshalled and read on its own, so pairing the
 * flag at index i with the rid at index i depends on the code that fills them. unmarshal starts
 * from new lists via init and clears a list again when its field appears, so a repeated field
 * keeps only its last contents.
 */
using Unique;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    //其他多个角色是否在线回馈
    public class IsRolesOnlineRe: IBean
    {
        public const int BEAN_TYPE = 250;

        public int pIndex;
        public List<long> otherRids;
        public List<int> onlines;//0下线，1在线


        /// <summary>
        /// Both inputs are copied into new lists, so later changes to the passed collections do not
        /// reach this bean; a null input gives an empty list.
        /// </summary>
        public IsRolesOnlineRe(ICollection<long> otherRids, ICollection<int> onlines)
        {
            this.otherRids = new List<long>();
            if(otherRids!=null)
                this.otherRids.AddRange(otherRids);
            this.onlines = new List<int>();
            if(onlines!=null)
                this.onlines.AddRange(onlines);
        }

        public IsRolesOnlineRe()
        {
            this.otherRids = new List<long>();
            this.onlines = new List<int>();
        }

        public void reset()
        {
            otherRids.Clear();
            onlines.Clear();
        }

        public void assign(ref IsRolesOnlineRe b)
        {
            otherRids.Clear();
            if(b.otherRids!=null)
                otherRids.AddRange(b.otherRids);
            onlines.Clear();
            if(b.onlines!=null)
                onlines.AddRange(b.onlines);
        }

        public int Type()
        {
            return IsRolesOnlineRe.BEAN_TYPE;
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
            this.onlines = new List<int>();
        }

        public static IsRolesOnlineRe create()
        {
            IsRolesOnlineRe v = new IsRolesOnlineRe();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (otherRids != null && otherRids.Count > 0)
    		{
				os.marshal2(7<<8);
				os.marshalUInt(otherRids.Count);
				foreach (long _v in otherRids)
				{
				    os.marshal(_v);
				}
    		}
		
    		if (onlines != null && onlines.Count > 0)
    		{
				// 11<<8 gives a high byte of 11, read back as field id 2 (11 >> 2) with type code
				// 3 (11 & 3). The low byte 0 is the element kind used for the ints.
				os.marshal2(11<<8);
				os.marshalUInt(onlines.Count);
				foreach (int _v in onlines)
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
						if (third >> 3 != 0)
						{
							os.unmarshalSkipVarSub(third);
						}
						else
						{
							third &= 7;
							int n = os.unmarshalUInt();
							otherRids.Capacity = (n < (1<<16)) ? n : (1<<16);
							for (;n > 0;--n)
							{
								otherRids.Add(os.unmarshalLongKV(third));
							}
						}
					}
					break;
				
				case 2:
    				onlines.Clear();
					if (second != Octets.MARSHALc)
					{
						os.unmarshalSkipVar(second);
					}
					else
					{
						int third = os.unmarshalUInt1();
						if (third >> 3 != 0)
						{
							os.unmarshalSkipVarSub(third);
						}
						else
						{
							third &= 7;
							// n is the element count written by marshalUInt. Each element is then
							// read with the kind taken from the low three bits of the sub-header;
							// the capacity hint stops at 65536.
							int n = os.unmarshalUInt();
							onlines.Capacity = (n < (1<<16)) ? n : (1<<16);
							for (;n > 0;--n)
							{
								onlines.Add(os.unmarshalIntKV(third));
							}
						}
					}
					break;
				
					case 62:
					pIndex = os.unmarshalInt(second);
					break;
				// Unknown field ids are skipped by type code instead of stopping the read.
				default:
					os.unmarshalSkipVar(second);
					break;
				}
			}
		}
		

    }
}
