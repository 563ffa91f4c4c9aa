using System;

namespace Lua
{
	/// <summary>
	/// What an [Export] mark asks to be exported, and for which side.
	/// </summary>
	[Flags]
	public enum ExportFlags
	{
		Client = 1 << 0,
		Server = 1 << 1,
		Create = 1 << 2,
		Preload = 1 << 3,
		Manual = 1 << 4,
		PROPERTY = 1 << 5,
		ATTRIBUTE_VALUE = 1 << 6,
		ClientValueType = 1 << 7,
		ABRASAX_META = 1 << 8,
		Full = 1 << 9,
		All = Client | Server,
	}
}
