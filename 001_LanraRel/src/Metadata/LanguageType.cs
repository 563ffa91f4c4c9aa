/*
 * Language choices, with SimpleChinese as 0; Max is 7, the number of languages.
 */
namespace Metadata
{
	public enum LanguageType
	{
		SimpleChinese,
		TraditionalChinese,
		Japanese,
		EnglishUSA,
		EnglishEurope,
		Korea,
		Tailand,
		Max
	}
}
