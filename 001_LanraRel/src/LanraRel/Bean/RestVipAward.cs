/*
 * Carries a list of integer award indexes plus pIndex. The list is written as one container field:
 * a two-byte tag, the element count, then each value. unmarshal checks the container header and
 * rebuilds the list, or skips the field if the header does not describe integer elements.
 */
using System;
using LanraRel.Bean;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class RestVipAward : IBean
	{
		public const int BEAN_TYPE = 2147287140;
		public int		pIndex;
		public List<int>		awardIndexes;
		
		public RestVipAward(ICollection<int> awardIndexes)
		{
			this.awardIndexes = new List<int>();
			if (awardIndexes != null) this.awardIndexes.AddRange(awardIndexes);
		}
		
		public RestVipAward() 
		{
			awardIndexes = new List<int>();
		}
		
		public void reset() 
		{
			awardIndexes.Clear();
		}
		
		public void assign(ref RestVipAward b) 
		{
			awardIndexes.Clear();
			if (b.awardIndexes != null) awardIndexes.AddRange(b.awardIndexes);
		}
	
		public Int32 Type() 
		{
			return BEAN_TYPE;
		}
	
		public Int32 reType() 
		{
			return 0;
		}

		public Int32 initSize() 
		{
			return 64;
		}

		public Int32 getPIndex() 
		{
			return pIndex;
		}
		
		public void setPIndex(Int32 pIndex) 
		{
			this.pIndex = pIndex;
		}

		public Int32 maxSize() 
		{
			return 256;
		}
		
		public void init()
		{
			awardIndexes = new List<int>();
		}
		
		public static RestVipAward create() 
		{
			RestVipAward r = new RestVipAward();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			if (awardIndexes != null && awardIndexes.Count > 0)
			{
				// 1792 is 0x0700. unmarshal reads byte 0x07 as field id 1 with length type 3, the
				// container form, and byte 0x00 as the sub-tag whose low three bits give element
				// type 0.
				s.marshal2(1792).marshalUInt(awardIndexes.Count);
				for (int i = 0; i < awardIndexes.Count; ++i)
				{
					s.marshal(awardIndexes[i]);
				}
			}
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			init();
			
			for (;;) 
			{
				Int32 tag = s.unmarshalUInt1();
				Int32 tlen = tag & 0x3;
				switch (tag >> 2) 
				{
				case 0:
					return s;
				case 1:
					awardIndexes.Clear();
					// Any length type other than 3 means the field is not in list form, so it is
					// skipped and awardIndexes stays empty.
					if (tlen != 3) s.unmarshalSkipVar(tlen);
					else {
		                tag = s.unmarshalUInt1();
		                if ((tag >> 3) != 0) s.unmarshalSkipVarSub(tag);
		                else {
		                    tlen = tag & 0x7;
		                    Int32 lensz = s.unmarshalUInt();
		                    // Pre-allocation is capped at 65536 so that a large count from the
		                    // stream does not reserve that much up front; elements are still added
		                    // one at a time.
		                    awardIndexes.Capacity = lensz < 65536 ? lensz : 65536;
		                    for (; lensz > 0; lensz--) awardIndexes.Add(s.unmarshalIntKV(tlen));
		                } // else 
					}
					break;
				case 62:
					pIndex = s.unmarshalInt(tlen);
					break;
				default:
					s.unmarshalSkipVar(tlen);
					break;
				}
			}
		}
	}
}
