namespace Unique
{
	/// <summary>
	/// A long held by a template or unit attribute; converts to and from long.
	/// </summary>
	public struct AttributeValueInt64
	{
		private long _value;

		public static implicit operator long(AttributeValueInt64 attribute)
		{
			return attribute._value;
		}

		public static implicit operator AttributeValueInt64(long value)
		{
			AttributeValueInt64 attribute;
			attribute._value = value;
			return attribute;
		}
	}
}
