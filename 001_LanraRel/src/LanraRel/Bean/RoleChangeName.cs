/*
 * Carries a new name and a role id, with pIndex. marshal writes name under tag 5 (id 1, length
 * type 1) when non-empty and rid under tag 8 (id 2, length type 0) when nonzero, then ends with 0.
 * unmarshal reads the fields back by id until it meets that 0.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RoleChangeName : IBean
	{
		public const int BEAN_TYPE = 36;
		public int		pIndex;
		public string		name;
		public long		rid;
		
		public RoleChangeName(string name, long rid)
		{
			this.name = name ?? string.Empty;
			this.rid = rid;
		}
		
		/// <summary>
		/// name starts as string.Empty so that marshal can read its Length. The string-taking
		/// constructor maps null to empty for the same reason.
		/// </summary>
		public RoleChangeName() 
		{
			name = string.Empty;
		}
		
		public void reset() 
		{
			name = string.Empty;
			rid = 0;
		}
		
		public void assign(ref RoleChangeName b) 
		{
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
		
		public static RoleChangeName create() 
		{
			RoleChangeName r = new RoleChangeName();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			if (name.Length > 0) s.marshal1(5).marshal(name);
			if (rid != 0) s.marshal1(8).marshal(rid);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			// init resets name but not rid, so an omitted rid keeps its earlier value.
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
					name = s.unmarshalString(tlen);
					break;
				case 2:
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
