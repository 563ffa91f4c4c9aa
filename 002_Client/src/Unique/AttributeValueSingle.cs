namespace Unique
{
	/// <summary>
	/// A float held by a template or unit attribute; converts to and from float.
	/// </summary>
	public struct AttributeValueSingle
	{
		private float _value;

		public static implicit operator float(AttributeValueSingle attribute)
		{
			return attribute._value;
		}

		public static implicit operator AttributeValueSingle(float value)
		{
			AttributeValueSingle attribute;
			attribute._value = value;
			return attribute;
		}
	}
}
