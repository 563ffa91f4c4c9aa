using System;

namespace Lua
{
	/// <summary>
	/// Marks a metadata class or member for export; carries no data at run time.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class ExportAttribute : Attribute
	{
		public ExportAttribute()
		{
		}

		public ExportAttribute(ExportFlags flags)
		{
		}
	}
}
