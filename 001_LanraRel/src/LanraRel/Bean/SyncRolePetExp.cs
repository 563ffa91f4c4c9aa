/*
 * Carries petId, level, exp and petVersion for one pet and encodes each nonzero one as a tagged
 * field with ids 1, 2, 3 and 10. pIndex follows as id 62, then a 0 byte that ends the bean;
 * unmarshal reads keys until that 0.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRolePetExp : IBean
{
	public const int BEAN_TYPE = 129;
	public int pIndex;
	public int petId;
	public int level;
	public int exp;
	public int petVersion;

	public SyncRolePetExp(int petId, int level, int exp, int petVersion)
	{
		this.petId = petId;
		this.level = level;
		this.exp = exp;
		this.petVersion = petVersion;
	}

	public SyncRolePetExp()
	{
	}

	public void reset()
	{
		petId = 0;
		level = 0;
		exp = 0;
		petVersion = 0;
	}

	/// <summary>
	/// Copies the four payload fields; pIndex keeps its own value.
	/// </summary>
	public void assign(ref SyncRolePetExp b)
	{
		petId = b.petId;
		level = b.level;
		exp = b.exp;
		petVersion = b.petVersion;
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

	public static SyncRolePetExp create()
	{
		SyncRolePetExp o = new SyncRolePetExp();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		if (petId != 0) os.marshal1(4).marshal(petId);
		if (level != 0) os.marshal1(8).marshal(level);
		if (exp != 0) os.marshal1(12).marshal(exp);
		// Tag 40 maps to id 10 (40 >> 2), so ids 4 to 9 go unused in this bean, and any such id
		// that arrives is skipped by the default case.
		if (petVersion != 0) os.marshal1(40).marshal(petVersion);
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
			case 1: petId = os.unmarshalInt(t_); break;
			case 2: level = os.unmarshalInt(t_); break;
			case 3: exp = os.unmarshalInt(t_); break;
			case 10: petVersion = os.unmarshalInt(t_); break;
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
