namespace Metadata
{
	/// <summary>
	/// A text shown to the player, loaded from metadata.
	/// </summary>
	public struct LocaleText
	{
		public string text;

		public bool i18n;

		/// <summary>
		/// The text used as a string.Format pattern.
		/// </summary>
		public string Format(params object[] args)
		{
			return string.Format(text, args);
		}

		public static implicit operator string(LocaleText localeText)
		{
			return localeText.text;
		}
	}
}
