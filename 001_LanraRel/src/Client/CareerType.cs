using Lua;
namespace Client
{
	/// <summary>
	/// Bit flags with Emberblade at 1; All is 15, every career bit set. The careers
	/// callers name after INVALID take the next bits.
	/// </summary>
	[Wrappable]
	public enum CareerType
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
		Templar = 536870912
	}
}
