/*
 * Carries a pair of pet ids to the Lua tips code for the pet mate tips.
 */
using Lua;

namespace Client.UI.Window
{
	[Lua.Wrappable]
	public class LuaPetMateIds
	{
		public int pet_id1;
		public int pet_id2;
	}
}
