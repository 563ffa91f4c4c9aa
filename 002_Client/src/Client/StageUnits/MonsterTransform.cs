/*
 * Transforms a monster owner into the descriptor's NPC template, passing the keep-HP, weapon and
 * skill options along. A template id of zero or less undoes the transformation instead. A
 * non-monster owner only logs an error, and the action completes at once either way.
 */
using Unique;
using Metadata;

namespace Client.StageUnits
{
	public class MonsterTransform : ActionBase<MonsterTransformDescriptor>
	{
		public MonsterTransform()
		{
		}
		
		protected override void _OnStart ()
		{
			var monster = _owner as Monster;
			if (monster == null)
			{
				global::Console.Error.WriteLine(LocalString_94.AiVF0Wc6T(74838));
			}
			else
			{
				var argument = new MonsterTransformArgument() { npcTemplateID = _descriptor.npcTemplateID, keepHpAttackArmor = _descriptor.keepHpAttackArmor, keepHpPercent = _descriptor.keepHpPercent, participateSkillProcessing = _descriptor.participateSkillProcessing, keepWeapon = _descriptor.keepWeapon };
				// Any positive template id transforms; zero or a negative id reverts with the same
				// argument.
				if (_descriptor.npcTemplateID > 0)
					monster.DoSelfTransformation (argument);
				else
					monster.UndoSelfTransformation (argument);
			}
			_Complete();
		}
		
		protected override void _PrepareRecycle()
		{
		}
	}
}
