/*
 * Carries a new honor value with a server time in milliseconds and pIndex. Each field is encoded
 * as a tag byte then its value, only when nonzero, and the record ends with tag 0. unmarshal reads
 * tag bytes in a loop, routes ids 1, 2 and 62 to fields and skips the others.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RequireHonorAddRe : IBean
	{
		public const int BEAN_TYPE = 954;
		public int		pIndex;
		public int		newHonor;
		public long		serverTimeInMS;
		
		public RequireHonorAddRe(int newHonor, long serverTimeInMS)
		{
			this.newHonor = newHonor;
			this.serverTimeInMS = serverTimeInMS;
		}
		
		public RequireHonorAddRe() 
		{
		}
		
		public void reset() 
		{
			newHonor = 0;
			serverTimeInMS = 0;
		}
		
		/// <summary>
		/// Copies newHonor and serverTimeInMS only; pIndex keeps this instance's own value.
		/// </summary>
		public void assign(ref RequireHonorAddRe b) 
		{
			newHonor = b.newHonor;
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
		
		public static RequireHonorAddRe create() 
		{
			RequireHonorAddRe r = new RequireHonorAddRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			if (newHonor != 0) s.marshal1(4).marshal(newHonor);
			if (serverTimeInMS != 0) s.marshal1(8).marshal(serverTimeInMS);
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
				// tag >> 2 is the field id. Id 0 marks the end of the record and returns the
				// stream positioned just after it.
				switch (tag >> 2) 
				{
				case 0:
					return s;
				case 1:
					newHonor = s.unmarshalInt(tlen);
					break;
				case 2:
					serverTimeInMS = s.unmarshalLong(tlen);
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
