/*
 * Carries a return code, an info string, a start time, forbid minutes and remaining forbid
 * milliseconds, a gsId, and a charge address and port as a tagged record. Only nonzero numbers and
 * non-empty strings are written, each after a tag byte of field id << 2 plus a length type, and
 * tag 0 closes the record. unmarshal resets the two strings through init and then assigns fields
 * by id until it reads 0.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class ResponseRe : IBean
	{
		public const int BEAN_TYPE = 12;
		public int		pIndex;
		public int		retcode;
		public string		info;
		public long		startMS;
		public int		forbidMin;
		public long		forbidLeftMS;
		public long		gsId;
		public string		chargeIp;
		public int		chargePort;
		
		public ResponseRe(int retcode, string info, long startMS, int forbidMin, long forbidLeftMS, long gsId, string chargeIp, int chargePort)
		{
			this.retcode = retcode;
			this.info = info ?? string.Empty;
			this.startMS = startMS;
			this.forbidMin = forbidMin;
			this.forbidLeftMS = forbidLeftMS;
			this.gsId = gsId;
			this.chargeIp = chargeIp ?? string.Empty;
			this.chargePort = chargePort;
		}
		
		public ResponseRe() 
		{
			// info and chargeIp start empty so that marshal can read their Length without a null
			// check.
			info = string.Empty;
			chargeIp = string.Empty;
		}
		
		public void reset() 
		{
			retcode = 0;
			info = string.Empty;
			startMS = 0;
			forbidMin = 0;
			forbidLeftMS = 0;
			gsId = 0;
			chargeIp = string.Empty;
			chargePort = 0;
		}
		
		public void assign(ref ResponseRe b) 
		{
			retcode = b.retcode;
			info = b.info ?? string.Empty;
			startMS = b.startMS;
			forbidMin = b.forbidMin;
			forbidLeftMS = b.forbidLeftMS;
			gsId = b.gsId;
			chargeIp = b.chargeIp ?? string.Empty;
			chargePort = b.chargePort;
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
			return 128;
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
			info = string.Empty;
			chargeIp = string.Empty;
		}
		
		public static ResponseRe create() 
		{
			ResponseRe r = new ResponseRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			if (retcode != 0) s.marshal1(4).marshal(retcode);
			// Tag 9 is id 2 with length type 1, the string form. Tag 29 is id 7, chargeIp, also
			// with type 1. All numeric fields here use type 0.
			if (info.Length > 0) s.marshal1(9).marshal(info);
			if (startMS != 0) s.marshal1(12).marshal(startMS);
			if (forbidMin != 0) s.marshal1(16).marshal(forbidMin);
			if (forbidLeftMS != 0) s.marshal1(20).marshal(forbidLeftMS);
			if (gsId != 0) s.marshal1(24).marshal(gsId);
			if (chargeIp.Length > 0) s.marshal1(29).marshal(chargeIp);
			if (chargePort != 0) s.marshal1(32).marshal(chargePort);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			// Only info and chargeIp are reset here, so a numeric field the stream leaves out
			// keeps whatever value this instance held.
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
					retcode = s.unmarshalInt(tlen);
					break;
				case 2:
					info = s.unmarshalString(tlen);
					break;
				case 3:
					startMS = s.unmarshalLong(tlen);
					break;
				case 4:
					forbidMin = s.unmarshalInt(tlen);
					break;
				case 5:
					// forbidLeftMS and gsId use 64-bit reads, matching the long values marshal
					// writes.
					forbidLeftMS = s.unmarshalLong(tlen);
					break;
				case 6:
					gsId = s.unmarshalLong(tlen);
					break;
				case 7:
					chargeIp = s.unmarshalString(tlen);
					break;
				case 8:
					chargePort = s.unmarshalInt(tlen);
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
