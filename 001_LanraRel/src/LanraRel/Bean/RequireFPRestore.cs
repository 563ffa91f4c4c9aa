/*
 * Carries a single fp value plus pIndex, using the same tagged layout as the other beans here: a
 * tag byte holding the field id shifted left by two, then the value, then a closing 0 tag.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RequireFPRestore : IBean
	{
		public const int BEAN_TYPE = 730;
		public int		pIndex;
		public int		fp;
		
		public RequireFPRestore(int fp)
		{
			this.fp = fp;
		}
		
		public RequireFPRestore() 
		{
		}
		
		public void reset() 
		{
			fp = 0;
		}
		
		public void assign(ref RequireFPRestore b) 
		{
			fp = b.fp;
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
		}
		
		public static RequireFPRestore create() 
		{
			RequireFPRestore r = new RequireFPRestore();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			// Tag 4 is field id 1 with length type 0. Tag 248 is field id 62, which every bean
			// here uses for pIndex.
			if (fp != 0) s.marshal1(4).marshal(fp);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			// init is empty, so an fp absent from the stream keeps the value the instance already
			// had.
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
					fp = s.unmarshalInt(tlen);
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
