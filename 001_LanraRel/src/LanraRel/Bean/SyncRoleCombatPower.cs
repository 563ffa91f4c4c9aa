/*
 * Carries one long combat power value, encoded as field 1 (tag 4) with pIndex as field 62 (tag
 * 0xF8, since 0xF8 >> 2 = 62) and a closing 0 byte; unmarshal reads keys until that 0 and skips
 * unknown ids.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRoleCombatPower : IBean
{
	public const int BEAN_TYPE = 71;
	public int  pIndex;
	public long combatPower;

	public SyncRoleCombatPower(long combatPower)
	{
		this.combatPower = combatPower;
	}

	public SyncRoleCombatPower()
	{
	}

	public void reset()
	{
		// reset and assign touch only combatPower, never pIndex.
		combatPower = 0L;
	}

	public void assign(ref SyncRoleCombatPower b)
	{
		combatPower = b.combatPower;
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

	public static SyncRoleCombatPower create()
	{
		SyncRoleCombatPower o = new SyncRoleCombatPower();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		// A zero value is left out, and a fresh object decodes it back to 0L.
		if (combatPower != 0L) os.marshal1(4).marshal(combatPower);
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
			case 1: combatPower = os.unmarshalLong(t_); break;
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
