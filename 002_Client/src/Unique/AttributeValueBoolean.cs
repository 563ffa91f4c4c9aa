namespace Unique
{
	/// <summary>
	/// A bool held by a template or unit attribute; converts to and from bool.
	/// </summary>
	public struct AttributeValueBoolean
	{
		private bool _value;

		public static implicit operator bool(AttributeValueBoolean attribute)
		{
			return attribute._value;
		}

		public static implicit operator AttributeValueBoolean(bool value)
		{
			AttributeValueBoolean attribute;
			attribute._value = value;
			return attribute;
		}
	}
}
