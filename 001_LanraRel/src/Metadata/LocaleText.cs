namespace Metadata
{
	/// <summary>
	/// A text shown to the player, loaded from metadata.
	/// </summary>
	public struct LocaleText
	{
		public string text;

		public static implicit operator string(LocaleText localeText)
		{
			return localeText.text;
		}
	}
}
