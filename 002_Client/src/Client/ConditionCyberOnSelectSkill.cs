/*
 * Works through the player's cyber-fight skill operation queue, one operation per evaluation. It
 * peeks at the front operation. Stop-charging, stop-loop, charging and interrupt operations act on
 * the player's character, are popped, and give false. For a cast operation, it writes the skill ID
 * into the behaviour context's selectedSkillID and succeeds if the skill can be cast. The player
 * is found at build completion.
 */
using System;
using Unique;
using Client.StageUnits;
using Unique.IO;
using Metadata;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.Stages;
using Client.Character;
using Unique.Skill;
using Client.BattleSync;

namespace Client
{
    /// <summary>
    /// notice!! Cyber's op is a skip op.
    /// if current op isn't cast, ignore it and check next op.
    /// if no more op, then return false.
    /// </summary>
    public class ConditionCyberOnSelectSkill : Unique.Condition<CyberOnSelectSkillDescriptor>
    {
        delegate bool CheckFunction();

        private Client.StageUnits.PlayerUnit _player;

        public ConditionCyberOnSelectSkill()
            : base()
        {
        }

        protected override bool _CalculateImpl()
        {
            if (_player == null)
            {
                return _ResultWhenError();
            }

            int skillId = -1;

            // Peeks without removing. Cast operations are not popped here, so a cast stays at the
            // front of the queue.
            var op = _player.cyberFight.PeekSkillOP();
            switch (op.op)
            {
                // Only a cast operation offers a candidate skill; every other operation ends with
                // false after its side effect.
                case CastSkillOP.cast:
                    skillId = op.id;
                    break;
                case CastSkillOP.stopCharging:
                    _player.player.StopChargeSkill(op.id);
                    _player.cyberFight.PopSkillOP();
                    break;
                case CastSkillOP.stopLoop:
                    _player.player.StopLoopSkill(op.id);
                    _player.cyberFight.PopSkillOP();
                    break;
                case CastSkillOP.charging:
                    _player.cyberFight.PopSkillOP();
                    break;
                case CastSkillOP.interrupt:
                    // force interrupt
                    _player.player.InterruptSkill(op.id, false);
                    _player.cyberFight.PopSkillOP();
                    break;
            }
            
            // -1 means no candidate skill.
            if (skillId != -1 && AIHelper.CheckSkillCanCast(_player.player, skillId))
            {
                // Later conditions, such as ConditionCheckSkillType and
                // ConditionMainTargetDistanceExceed, read this field.
                _state.BehaviourContext.selectedSkillID = skillId;
                return true;
            }

            return false;
        }

        protected override void _OnBuildCompleted()
        {
            _player = _state.Finder.GetActor(_descriptor.target) as PlayerUnit;
            if (_player == null)
            {
                global::Console.Error.WriteLine("无法找到角色：target:{0} id：{1}", _descriptor.target.ToString(), _state.StageUnit.AITemplateID);
                return;
            }
        }

        public override void OnPreRecycle()
        {
            base.OnPreRecycle();
        }
    }
}
