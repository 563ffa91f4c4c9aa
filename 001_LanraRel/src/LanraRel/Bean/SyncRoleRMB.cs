/*
 * Carries one long rmb value, written as field 1 (tag 4) only when nonzero, then pIndex as field
 * 62 when nonzero and a 0 end byte.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRoleRMB : IBean
{
	public const int BEAN_TYPE = 45;
	public int  pIndex;
	public long rmb;

	public SyncRoleRMB(long rmb)
	{
		this.rmb = rmb;
	}

	public SyncRoleRMB()
	{
	}

	/// <summary>
	/// reset clears rmb only; pIndex stays.
	/// </summary>
	public void reset()
	{
		rmb = 0L;
	}

	public void assign(ref SyncRoleRMB b)
	{
		rmb = b.rmb;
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
		return pIndex;
	}

	public void setPIndex(int pIndex)
	{
		this.pIndex = pIndex;
	}

	public int maxSize()
	{
		return 256;
	}

	public void init()
	{
	}

	public static SyncRoleRMB create()
	{
		SyncRoleRMB o = new SyncRoleRMB();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		if (rmb != 0L) os.marshal1(4).marshal(rmb);
		if (pIndex != 0) os.marshal1(0xF8).marshal(pIndex);
		return os.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os)
	{
		// init is empty, so rmb and pIndex keep their prior values when the stream leaves them
		// out.
		init();
		for (;;)
		{
			int k_ = os.unmarshalUInt1();
			int t_ = k_ & 3;
			switch (k_ >> 2)
			{
			case 0:
				return os;
			case 1: rmb = os.unmarshalLong(t_); break;
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
