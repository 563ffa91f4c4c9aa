using Lua;
namespace Client
{
	/// <summary>
	/// Bit flags with Emberblade at 1; All is 15, every career bit set.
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
		INVALID = 1024
	}
}
