/*
 * Request naming an applicant rid and two flags, encoded as tagged fields and ended by a 0 byte. A
 * boolean is written only when true, as its tag followed by a 1 byte, and is read back as true for
 * any non-zero int. False and zero values are simply absent. init clears nothing, so a reused
 * instance keeps its old applyRid and flags for any field the stream omits.
 */
namespace LanraRel.Bean
{
	public class AgreeApplyGuild : IBean
	{
		public const int BEAN_TYPE = 265;
		
		public long applyRid;
		
		public bool isAgree;
		
		public bool isRefuseAll;
		
		public int pIndex;
		
		public AgreeApplyGuild(long applyRid, bool isAgree, bool isRefuseAll)
		{
			this.applyRid = applyRid;
			this.isAgree = isAgree;
			this.isRefuseAll = isRefuseAll;
		}
		
		public AgreeApplyGuild()
		{
		}
		
		public void reset()
		{
			this.applyRid = 0L;
			this.isAgree = false;
			this.isRefuseAll = false;
		}
		public void assign(ref AgreeApplyGuild b)
		{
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
		
		public static AgreeApplyGuild create()
		{
			AgreeApplyGuild b = new AgreeApplyGuild();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		if (this.applyRid != 0L)
		s.marshal1(4).marshal(this.applyRid);
		// Tag 8 is field 2 and tag 12 is field 3, both kind 0. The value byte 1 comes back through
		// unmarshalInt as a non-zero int.
		if (this.isAgree)
		s.marshal1(8).marshal1(1);
		if (this.isRefuseAll)
		s.marshal1(12).marshal1(1);
		if (this.pIndex != 0)
		s.marshal1(248).marshal(this.pIndex);

			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			while (true)
			{
				int iTag = s.unmarshalUInt1();
				switch (iTag >> 2)
				{
				case 0:
					return s;
				case 1:
					this.applyRid = s.unmarshalLong(iTag & 3);
					break;
				case 2:
					this.isAgree = s.unmarshalInt(iTag & 3) != 0;
					break;
				case 3:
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
