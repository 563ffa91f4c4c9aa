using Lua;
namespace Client
{
	/// <summary>
	/// Bit flags with Emberblade at 1; All is 15, every career bit set. The careers
	/// callers name after INVALID take the next bits, so the enum is a long: from Vanguard
	/// (bit 31) on a value lies outside the int range, an (int) cast gives int.MinValue or 0
	/// for it, and no career read from an Int32 equals it. Any, which CharacterBaseData passes
	/// on as an int mask, has bit 30.
	/// </summary>
	[Wrappable]
	public enum CareerType : long
	{
		None,
		Emberblade,
		Kitsune = 2,
		Engineer = 4,
		Doll = 8,
		All = 15,
		Invoker = 16,
		ArtBoy = 32,
		ChangeMao = 64,
		GaoJian = 128,
		QiTian = 256,
		XiYou = 512,
		INVALID = 1024,
		WuShen = 2048,
		WuZong = 4096,
		XiaoYao = 8192,
		YuQian = 16384,
		YaoZu = 32768,
		WuSheng = 65536,
		ShengWei = 131072,
		SoulMaster = 262144,
		ChargeSwordsMan = 524288,
		Auxiliary = 1048576,
		ElusiveDualBlade = 2097152,
		Summoner = 4194304,
		Warrior = 8388608,
		Mage = 16777216,
		Shikigami = 33554432,
		Swordman = 67108864,
		Archer = 134217728,
		Thief = 268435456,
		Templar = 536870912,
		Any = 1073741824,
		Vanguard = 2147483648,
		Security = 4294967296,
		Technician = 8589934592,
		GwHj = 17179869184,
		SfNs = 34359738368,
		CfGc = 68719476736,
		MsCx = 137438953472,
		ARCHERS = 274877906944,
		ASSASSIN = 549755813888,
		WIZARD = 1099511627776
	}
}
