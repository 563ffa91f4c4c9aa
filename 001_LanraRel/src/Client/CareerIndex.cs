/*
 * Career indexes; None is -1, so Emberblade is 0 and Count is 4.
 */
namespace Client
{
	public enum CareerIndex
	{
		None = -1,
		Emberblade,
		Kitsune,
		Engineer,
		Doll,
		Count,
		INVALID,
		ChangMao,
		GaoJian,
		QiTian,
		XiYou
	}
}
