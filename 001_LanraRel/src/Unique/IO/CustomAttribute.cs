using System;

namespace Unique.IO
{
	/// <summary>
	/// Marks a metadata class with its metadata type number.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class CustomAttribute : Attribute
	{
		public CustomAttribute(ushort metadataType)
		{
		}
	}
}
