/*
 * Static Wrappable helpers that create a passive skill on a character from a skill id, tagged with
 * the Element or ElementStrengthen source and passing zero as the last argument.
 */
using Lua;
using Unique.Skill;

namespace Client.LuaDelegate
{
	[Wrappable]
	public static class ElementDelegate
	{
		public static void CreateElementPassiveSkill(Character.Character character, int skillId)
		{
			character.CreatePassiveSkill(skillId, PassiveCreateSource.Element,0);
		}

		public static void CreateElementStrengthenPassiveSkill(Character.Character character, int skillId)
		{
			character.CreatePassiveSkill(skillId, PassiveCreateSource.ElementStrengthen,0);
		}
	}
}
