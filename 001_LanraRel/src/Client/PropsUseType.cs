/*
 * Props use kinds; GetResource is 8, EatFish is 20, UsePieces is 21 and ComposeEquip is 24.
 */
namespace Client
{
	public enum PropsUseType
	{
		None,
		LearnSkill,
		CastSkill,
		StatEnhancement,
		ChangeApperance,
		Gift,
		GetCurrency,
		GetResource = 8,
		EatFish = 20,
		UsePieces,
		ComposeEquip = 24
	}
}
