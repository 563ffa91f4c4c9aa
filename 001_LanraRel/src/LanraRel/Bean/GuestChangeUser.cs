/*
 * Carries a guest token, an official token and an sdkType as a message of type 38, with a maxSize
 * of 65536 against 256 or 1024 in the other beans. The tokens go out as fields 1 and 2 with wire
 * type 1, and sdkType as field 3 with wire type 0. Each is sent only when non-empty or non-zero.
 */
using System;

namespace LanraRel.Bean
{
	public class GuestChangeUser : IBean
	{
		public const int BEAN_TYPE = 38;
		public int pIndex;
		public string guestToken;
		public string officialToken;
		public int sdkType;
		
		public
		GuestChangeUser(string guestToken,string officialToken,int sdkType)
		{
			// Null tokens become empty strings. marshal reads Length on both fields, and the
			// constructors, reset, assign and init all keep them non-null.
			this.guestToken = guestToken != null ? guestToken : string.Empty;
			this.officialToken = officialToken != null ? officialToken : string.Empty;
			this.sdkType = sdkType;
		}
		
		public
		GuestChangeUser()
		{
			this.guestToken = string.Empty;
			this.officialToken = string.Empty;
		}
		
		public void reset()
		{
			guestToken = string.Empty;
			officialToken = string.Empty;
			sdkType = 0;
		}
		
		public void assign(ref GuestChangeUser b)
		{
			guestToken = b.guestToken != null ? b.guestToken : string.Empty;
			officialToken = b.officialToken != null ? b.officialToken : string.Empty;
			sdkType = b.sdkType;
		}
		
		public int Type()
		{
			return 38;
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
			return 65536;
		}
		
		public void init()
		{
			guestToken = string.Empty;
			officialToken = string.Empty;
		}
		
		public static
		GuestChangeUser create()
		{
			GuestChangeUser ret = new GuestChangeUser();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			// An empty token is left out, so the receiver sees the empty string that init sets.
			// Tag 5 is field 1 (1 << 2 = 4) plus wire type 1.
			if(guestToken.Length>0)
			{
				os.marshal1(5).marshal(guestToken);
			}
			if(officialToken.Length>0)
			{
				// Tag 9 is field 2 (8) plus wire type 1.
				os.marshal1(9).marshal(officialToken);
			}
			if (sdkType != 0)
			{
				os.marshal1(12).marshal(sdkType);
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init sets both tokens back to empty, but sdkType and pIndex keep any earlier value
			// when absent from the stream.
			init();
			
			for (;;)
			{
				int iv = os.unmarshalUInt1();
				int type = iv & 3;
				
				switch (iv >> 2)
				{
					case 0:
						// eof
						return os;
					
					case 1:
						// String guestToken
						guestToken = os.unmarshalString(type);
						break;
					case 2:
						// String officialToken
						officialToken = os.unmarshalString(type);
						break;
					case 3:
						// int sdkType
						sdkType = os.unmarshalInt(type);
						break;
					case 62:
						pIndex = os.unmarshalInt(type);
						break;
					
					default:
						os.unmarshalSkipVar(type);
						break;
				}
			}
		}
		
		
	}
}
