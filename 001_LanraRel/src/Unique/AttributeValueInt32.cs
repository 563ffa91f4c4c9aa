namespace Unique
{
	/// <summary>
	/// An int held by a template or unit attribute; converts to and from int.
	/// </summary>
	public struct AttributeValueInt32
	{
		private int _value;

		public static implicit operator int(AttributeValueInt32 attribute)
		{
			return attribute._value;
		}

		public static implicit operator AttributeValueInt32(int value)
		{
			AttributeValueInt32 attribute;
			attribute._value = value;
			return attribute;
		}
	}
}
