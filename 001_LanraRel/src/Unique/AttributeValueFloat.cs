namespace Unique
{
	/// <summary>
	/// A float held by a template or unit attribute; converts to and from float.
	/// </summary>
	public struct AttributeValueFloat
	{
		private float _value;

		public static implicit operator float(AttributeValueFloat attribute)
		{
			return attribute._value;
		}

		public static implicit operator AttributeValueFloat(float value)
		{
			AttributeValueFloat attribute;
			attribute._value = value;
			return attribute;
		}
	}
}
