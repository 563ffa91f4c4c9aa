namespace Unique
{
	/// <summary>
	/// A string held by a template or unit attribute; converts to and from string.
	/// </summary>
	public struct AttributeValueString
	{
		private string _value;

		public static implicit operator string(AttributeValueString attribute)
		{
			return attribute._value;
		}

		public static implicit operator AttributeValueString(string value)
		{
			AttributeValueString attribute;
			attribute._value = value;
			return attribute;
		}
	}
}
