/*
 * Carries a new AP value and a server time in milliseconds as a tagged, self-delimiting record.
 * marshal writes each nonzero field as a one-byte tag followed by the value: the tag's upper six
 * bits are the field id and its lower two bits are a length type. marshal then closes the record
 * with tag 0. unmarshal reads tags until it meets that 0, fills fields by id and skips ids it does
 * not know.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RequireAPRestoreRe : IBean
	{
		public const int BEAN_TYPE = 222;
		public int		pIndex;
		public int		newAp;
		public long		serverTimeInMS;
		
		public RequireAPRestoreRe(int newAp, long serverTimeInMS)
		{
			this.newAp = newAp;
			this.serverTimeInMS = serverTimeInMS;
		}
		
		public RequireAPRestoreRe() 
		{
		}
		
		/// <summary>
		/// reset clears the two data fields but leaves pIndex untouched.
		/// </summary>
		public void reset() 
		{
			newAp = 0;
			serverTimeInMS = 0;
		}
		
		public void assign(ref RequireAPRestoreRe b) 
		{
			newAp = b.newAp;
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
		
		public static RequireAPRestoreRe create() 
		{
			RequireAPRestoreRe r = new RequireAPRestoreRe();
			return r;
		}

		/// <summary>
		/// Zero fields are left out, so a default instance encodes as nothing but the terminating 0
		/// byte.
		/// </summary>
		public OctetsStream marshal(OctetsStream s) 
		{
			if (newAp != 0) s.marshal1(4).marshal(newAp);
			if (serverTimeInMS != 0) s.marshal1(8).marshal(serverTimeInMS);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			// init is empty, so a field missing from the stream keeps whatever value this instance
			// already held.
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
					newAp = s.unmarshalInt(tlen);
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
