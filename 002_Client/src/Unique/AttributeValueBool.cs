namespace Unique
{
	/// <summary>
	/// A bool held by a template or unit attribute; converts to and from bool.
	/// </summary>
	public struct AttributeValueBool
	{
		private bool _value;

		public static implicit operator bool(AttributeValueBool attribute)
		{
			return attribute._value;
		}

		public static implicit operator AttributeValueBool(bool value)
		{
			AttributeValueBool attribute;
			attribute._value = value;
			return attribute;
		}
	}
}
