/*
 * Carries a new FP value and a server timestamp in milliseconds, with pIndex, using the
 * tag-per-field encoding. marshal emits only nonzero fields and ends with tag 0, and unmarshal
 * loops over tags until it sees that 0.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RequireFPRestoreRe : IBean
	{
		public const int BEAN_TYPE = 731;
		public int		pIndex;
		public int		newFP;
		public long		serverTimeInMS;
		
		public RequireFPRestoreRe(int newFP, long serverTimeInMS)
		{
			this.newFP = newFP;
			this.serverTimeInMS = serverTimeInMS;
		}
		
		public RequireFPRestoreRe() 
		{
		}
		
		public void reset() 
		{
			newFP = 0;
			serverTimeInMS = 0;
		}
		
		public void assign(ref RequireFPRestoreRe b) 
		{
			newFP = b.newFP;
			serverTimeInMS = b.serverTimeInMS;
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
		
		public static RequireFPRestoreRe create() 
		{
			RequireFPRestoreRe r = new RequireFPRestoreRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			if (newFP != 0) s.marshal1(4).marshal(newFP);
			if (serverTimeInMS != 0) s.marshal1(8).marshal(serverTimeInMS);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			init();
			
			for (;;) 
			{
				// Each tag byte splits into a field id and a length type. For example, tag 8 gives
				// id 8 >> 2 = 2, read as serverTimeInMS, and length type 8 & 3 = 0.
				Int32 tag = s.unmarshalUInt1();
				Int32 tlen = tag & 0x3;
				switch (tag >> 2) 
				{
				case 0:
					return s;
				case 1:
					newFP = s.unmarshalInt(tlen);
					break;
				case 2:
					serverTimeInMS = s.unmarshalLong(tlen);
					break;
				case 62:
					pIndex = s.unmarshalInt(tlen);
					break;
				// Unknown ids are skipped according to their length type, so extra fields in the
				// stream do not stop decoding.
				default:
					s.unmarshalSkipVar(tlen);
					break;
				}
			}
		}
	}
}
