/*
 * Carries a single long gold amount, written as field 1 (tag 4) only when nonzero, followed by
 * pIndex as field 62 and a trailing 0 byte as the end marker.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRoleGold : IBean
{
	public const int BEAN_TYPE = 44;
	public int  pIndex;
	public long gold;

	public SyncRoleGold(long gold)
	{
		this.gold = gold;
	}

	public SyncRoleGold()
	{
	}

	/// <summary>
	/// reset leaves pIndex untouched.
	/// </summary>
	public void reset()
	{
		gold = 0L;
	}

	public void assign(ref SyncRoleGold b)
	{
		gold = b.gold;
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

	public static SyncRoleGold create()
	{
		SyncRoleGold o = new SyncRoleGold();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		if (gold != 0L) os.marshal1(4).marshal(gold);
		if (pIndex != 0) os.marshal1(0xF8).marshal(pIndex);
		return os.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os)
	{
		init();
		for (;;)
		{
			int k_ = os.unmarshalUInt1();
			int t_ = k_ & 3;
			switch (k_ >> 2)
			{
			case 0:
				return os;
			// The key's low two bits, k_ & 3, tell unmarshalLong how the value was written; for
			// tag 4 that is 0.
			case 1: gold = os.unmarshalLong(t_); break;
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
