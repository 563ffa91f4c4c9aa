namespace Unique
{
	/// <summary>
	/// A date and time held by a template or unit attribute; converts to and from System.DateTime.
	/// </summary>
	public struct AttributeValueDateTime
	{
		private System.DateTime _value;

		public static implicit operator System.DateTime(AttributeValueDateTime attribute)
		{
			return attribute._value;
		}

		public static implicit operator AttributeValueDateTime(System.DateTime value)
		{
			AttributeValueDateTime attribute;
			attribute._value = value;
			return attribute;
		}
	}
}
