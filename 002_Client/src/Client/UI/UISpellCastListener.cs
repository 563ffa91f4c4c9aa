/*
 * Relays passive-skill creation events to UI subscribers. It passes on only passives created by a
 * spell, with a chance in [0, 1), and cast by the host player or host pet. Listen registers with
 * the global dispatcher and QuitListen unregisters; between the two calls, the dispatcher calls
 * OnPassiveSkillEvent.
 */
using System;
using Unique;
using Unique.Skill;
using Client.Character;

namespace Client.UI
{
    [Lua.Wrappable]
    public class UISpellCastListener : IPassiveSkillEventListener
    {
        /// <summary>
        /// Invoked without a null check, so at least one handler should be attached before Listen.
        /// </summary>
        private Action<TransformObject, int> _onReceiveEvent;
        public event Action<TransformObject, int> OnReceiveEvent
        {
            add {_onReceiveEvent += value;}
            remove {_onReceiveEvent -= value;}
        }

        public void Listen()
        {
            PassiveSkillEventDispatcher.Instance.Register(this);
        }

        public void QuitListen()
        {
            PassiveSkillEventDispatcher.Instance.Unregister(this);
        }

        public void OnPassiveSkillEvent(PassiveSkillEvent passiveSkillEvent)
        {
            if (passiveSkillEvent.Type != PassiveDispatcherType.Create) return;

            if (passiveSkillEvent.CreatSource != PassiveCreateSource.Spell) return;

            var passiveSkill = SkillDataManager.Instance.GetPassiveSkillData(passiveSkillEvent.ID);
            // Negative chances and chances of 1 or more are filtered out; for example, 0.3 passes
            // and 1.0 does not.
            if (passiveSkill.Chance < 0.0f || passiveSkill.Chance >= 1.0f)
            {
                return;
            }

            if (passiveSkillEvent.Caster == null) return;

            // Casters of any other type produce no event.
            if (passiveSkillEvent.Caster is HostPlayer)
            {
                _onReceiveEvent(passiveSkillEvent.Caster as HostPlayer, (int)passiveSkill.ID);
            }
            else if (passiveSkillEvent.Caster is HostPet)
            {
                _onReceiveEvent(passiveSkillEvent.Caster as HostPet, (int)passiveSkill.ID);
            }
        }

    }
}
