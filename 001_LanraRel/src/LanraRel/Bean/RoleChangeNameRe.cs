/*
 * Carries a result code ret, the name and the role id, with pIndex, as a tagged record. ret goes
 * under id 1, name under id 2 as a string, rid under id 3 as a long and pIndex under id 62. Each
 * is written only when nonzero or non-empty, and a 0 tag ends the record.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RoleChangeNameRe : IBean
	{
		public const int BEAN_TYPE = 37;
		public int		pIndex;
		public int		ret;
		public string		name;
		public long		rid;
		
		public RoleChangeNameRe(int ret, string name, long rid)
		{
			this.ret = ret;
			this.name = name ?? string.Empty;
			this.rid = rid;
		}
		
		public RoleChangeNameRe() 
		{
			name = string.Empty;
		}
		
		public void reset() 
		{
			ret = 0;
			name = string.Empty;
			rid = 0;
		}
		
		public void assign(ref RoleChangeNameRe b) 
		{
			ret = b.ret;
			name = b.name ?? string.Empty;
			rid = b.rid;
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
			name = string.Empty;
		}
		
		public static RoleChangeNameRe create() 
		{
			RoleChangeNameRe r = new RoleChangeNameRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			if (ret != 0) s.marshal1(4).marshal(ret);
			// Tag 9 is 2 << 2 | 1, the string form of id 2. Tag 12 is 3 << 2, the numeric form of
			// id 3.
			if (name.Length > 0) s.marshal1(9).marshal(name);
			if (rid != 0) s.marshal1(12).marshal(rid);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			// Only name is reset here, so ret and rid keep their prior values if the stream leaves
			// them out.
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
					ret = s.unmarshalInt(tlen);
					break;
				case 2:
					name = s.unmarshalString(tlen);
					break;
				case 3:
					rid = s.unmarshalLong(tlen);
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
