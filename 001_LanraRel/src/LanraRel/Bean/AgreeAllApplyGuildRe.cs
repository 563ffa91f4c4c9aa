/*
 * Reply carrying a ret code and a list of long rids, encoded in the shared tag format. marshal
 * leaves out ret when it is zero and the list when it is empty. unmarshal replaces remainRids with
 * a fresh list through init and fills it from field 2. ret keeps its earlier value if field 1 is
 * missing.
 */
namespace LanraRel.Bean
{
	public class AgreeAllApplyGuildRe : IBean
	{
		public const int BEAN_TYPE = 2010;
		
		public int ret;
		
		public System.Collections.Generic.List<long> remainRids;
		
		public int pIndex;
		
		public AgreeAllApplyGuildRe(int ret, System.Collections.Generic.ICollection<long> remainRids)
		{
			this.ret = ret;
			this.remainRids = new System.Collections.Generic.List<long>();
			if (remainRids != null)
			{
				this.remainRids.AddRange(remainRids);
			}
		}
		
		public AgreeAllApplyGuildRe()
		{
			this.remainRids = new System.Collections.Generic.List<long>();
		}
		
		public void reset()
		{
			this.ret = 0;
			this.remainRids.Clear();
		}
		public void assign(ref AgreeAllApplyGuildRe b)
		{
			this.ret = b.ret;
			this.remainRids.Clear();
			if (b.remainRids != null)
			{
				this.remainRids.AddRange(b.remainRids);
			}
		}
		
		public int Type()
		{
			return BEAN_TYPE;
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
			return this.pIndex;
		}
		
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		
		public int maxSize()
		{
			return 1024;
		}
		public void init()
		{
			this.remainRids = new System.Collections.Generic.List<long>();
		}
		
		public static AgreeAllApplyGuildRe create()
		{
			AgreeAllApplyGuildRe b = new AgreeAllApplyGuildRe();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		if (this.ret != 0)
		s.marshal1(4).marshal(this.ret);
		if (this.remainRids != null && this.remainRids.Count > 0)
		{
		// Read back, 2816 is tag byte 11 (field 2, kind 3) and element-kind byte 0, followed by
		// the count and each long.
		s.marshal2(2816); s.marshalUInt(this.remainRids.Count);
		for (int i = 0; i < this.remainRids.Count; ++i)
			s.marshal(this.remainRids[i]);
		}
		if (this.pIndex != 0)
		s.marshal1(248).marshal(this.pIndex);

			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			int iV = 0, iL = 0, iT = 0;
			while (true)
			{
				int iTag = s.unmarshalUInt1();
				iT = iTag & 3;
				switch (iTag >> 2)
				{
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(iT);
					break;
				case 2 :{
					// A repeated field 2 replaces the earlier list. Any kind other than 3, or a
					// sub byte with bits above the low three set, is skipped and leaves the list
					// empty.
					this.remainRids.Clear();
					if (iT != 3) { s.unmarshalSkipVar(iT);	break; }
					iV = s.unmarshalUInt1();
					if (iV >> 3 != 0) { s.unmarshalSkipVarSub(iV); break; }
					iT = iV & 7;
					iL = s.unmarshalUInt();
					// At most 65536 slots are preallocated, whatever the declared count. A count
					// of 3 reserves 3, and a count of 1,000,000 reserves 65536, after which the
					// list grows as the loop adds elements.
					this.remainRids.Capacity = iL < 65536 ? iL : 65536;
					for (; iL > 0; --iL)
					this.remainRids.Add(s.unmarshalLongKV(iT));
					break;}
				case 62:
					this.pIndex = s.unmarshalInt(iT);
					break;
				default:
					s.unmarshalSkipVar(iT);
					break;
				}
			}
		}
	}
}
