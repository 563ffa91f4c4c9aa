/*
 * Carries a level and an exp value, encoded as tagged fields 1 and 2 (tags 4 and 8) plus pIndex as
 * field 62, and ending with a 0 byte that unmarshal stops on.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRoleExp : IBean
{
	public const int BEAN_TYPE = 87;
	public int pIndex;
	public int level;
	public int exp;

	public SyncRoleExp(int level, int exp)
	{
		this.level = level;
		this.exp = exp;
	}

	public SyncRoleExp()
	{
	}

	public void reset()
	{
		level = 0;
		exp = 0;
	}

	public void assign(ref SyncRoleExp b)
	{
		level = b.level;
		exp = b.exp;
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

	public static SyncRoleExp create()
	{
		SyncRoleExp o = new SyncRoleExp();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		if (level != 0) os.marshal1(4).marshal(level);
		if (exp != 0) os.marshal1(8).marshal(exp);
		if (pIndex != 0) os.marshal1(0xF8).marshal(pIndex);
		return os.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os)
	{
		// init does nothing here, so fields missing from the stream keep the values this object
		// already held; an object from create() starts with them at 0.
		init();
		for (;;)
		{
			int k_ = os.unmarshalUInt1();
			int t_ = k_ & 3;
			switch (k_ >> 2)
			{
			case 0:
				return os;
			case 1: level = os.unmarshalInt(t_); break;
			case 2: exp = os.unmarshalInt(t_); break;
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			// Unknown ids are skipped according to their wire type, so extra fields in the stream
			// do not stop decoding.
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
