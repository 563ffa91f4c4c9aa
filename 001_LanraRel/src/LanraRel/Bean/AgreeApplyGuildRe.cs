/*
 * Reply echoing ret, applyRid and the two flags, using field numbers 1 to 4 in declaration order.
 * Zero and false fields are left out, and a 0 byte ends the record. unmarshal maps each field
 * number back, treats any non-zero int as true for the flags, and skips numbers it does not know.
 */
namespace LanraRel.Bean
{
	public class AgreeApplyGuildRe : IBean
	{
		public const int BEAN_TYPE = 266;
		
		public int ret;
		
		public long applyRid;
		
		public bool isAgree;
		
		public bool isRefuseAll;
		
		public int pIndex;
		
		public AgreeApplyGuildRe(int ret, long applyRid, bool isAgree, bool isRefuseAll)
		{
			this.ret = ret;
			this.applyRid = applyRid;
			this.isAgree = isAgree;
			this.isRefuseAll = isRefuseAll;
		}
		
		public AgreeApplyGuildRe()
		{
		}
		
		public void reset()
		{
			this.ret = 0;
			this.applyRid = 0L;
			this.isAgree = false;
			this.isRefuseAll = false;
		}
		public void assign(ref AgreeApplyGuildRe b)
		{
			this.ret = b.ret;
			this.applyRid = b.applyRid;
			this.isAgree = b.isAgree;
			this.isRefuseAll = b.isRefuseAll;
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
		}
		
		public static AgreeApplyGuildRe create()
		{
			AgreeApplyGuildRe b = new AgreeApplyGuildRe();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		if (this.ret != 0)
		s.marshal1(4).marshal(this.ret);
		if (this.applyRid != 0L)
		s.marshal1(8).marshal(this.applyRid);
		// Here the flags take fields 3 and 4 (tags 12 and 16), one higher than in the request,
		// because ret takes field 1.
		if (this.isAgree)
		s.marshal1(12).marshal1(1);
		if (this.isRefuseAll)
		s.marshal1(16).marshal1(1);
		if (this.pIndex != 0)
		s.marshal1(248).marshal(this.pIndex);

			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty, so any field absent from the stream keeps the value this instance
			// held before the call.
			this.init();
			while (true)
			{
				int iTag = s.unmarshalUInt1();
				switch (iTag >> 2)
				{
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(iTag & 3);
					break;
				case 2:
					this.applyRid = s.unmarshalLong(iTag & 3);
					break;
				case 3:
					this.isAgree = s.unmarshalInt(iTag & 3) != 0;
					break;
				case 4:
					this.isRefuseAll = s.unmarshalInt(iTag & 3) != 0;
					break;
				case 62:
					this.pIndex = s.unmarshalInt(iTag & 3);
					break;
				default:
					s.unmarshalSkipVar(iTag & 3);
					break;
				}
			}
		}
	}
}
