/*
 * Carries a ret code and a long param1 with pIndex, encoded as a tag byte plus value for each
 * nonzero field and closed by tag 0. unmarshal reads ids 1, 2 and 62 and skips any other id by its
 * length type.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RoleGuildInfoChange : IBean
	{
		public const int BEAN_TYPE = 319;
		public int		pIndex;
		public int		ret;
		public long		param1;
		
		public RoleGuildInfoChange(int ret, long param1)
		{
			this.ret = ret;
			this.param1 = param1;
		}
		
		public RoleGuildInfoChange() 
		{
		}
		
		public void reset() 
		{
			ret = 0;
			param1 = 0;
		}
		
		public void assign(ref RoleGuildInfoChange b) 
		{
			ret = b.ret;
			param1 = b.param1;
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

		/// <summary>
		/// maxSize is 1024 here, above the 256 that most beans in this set return.
		/// </summary>
		public Int32 maxSize() 
		{
			return 1024;
		}
		
		/// <summary>
		/// Empty, so unmarshal into a reused instance leaves ret or param1 unchanged when the
		/// stream omits them.
		/// </summary>
		public void init()
		{
		}
		
		public static RoleGuildInfoChange create() 
		{
			RoleGuildInfoChange r = new RoleGuildInfoChange();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			if (ret != 0) s.marshal1(4).marshal(ret);
			if (param1 != 0) s.marshal1(8).marshal(param1);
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
					ret = s.unmarshalInt(tlen);
					break;
				case 2:
					param1 = s.unmarshalLong(tlen);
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
