/*
 * Servitor monster tied to one skill of its master: it lives only while its master exists and
 * still has the skill named by thatSkillID in its descriptor. At initialisation it subscribes once
 * to the master character's OnRebuildCharacterData. A rebuild sets a flag, and the next tick
 * reports the monster dead and destroys it. Destruction removes that subscription through the
 * stored character reference.
 */
using UnityEngine;

using Unique;
using Unique.StageUnits;
using Client.Character;
using Client.Simulator;

namespace Client.StageUnits
{
    public class SkillSubsidiaryMonsterDescriptor : ServitorMonsterDescriptor
    {
        public override int type
        {
            get { return 66; }
        }

        /// <summary>
        /// desc must be a SkillSubsidiaryMonsterDescriptor; the base fields are copied first, then
        /// the skill ID.
        /// </summary>
        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            SkillSubsidiaryMonsterDescriptor mDesc = desc as SkillSubsidiaryMonsterDescriptor;
            thatSkillID = mDesc.thatSkillID;
        }

        public int thatSkillID;
    }

    public class SkillSubsidiaryMonster : ServitorMonster
    {
        public override int type
        {
            get { return 66; }
        }

        protected override string _GetDisplayInfo()
        {
            return npc.TemplateData.GetDisplayInfo() + "#" + ID + "(皮气泡)";
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);
            var master = _GetMaster();
            // _refOnRebuildCharacterData prevents a second subscription. The character is stored
            // so that _DestroyImpl can unsubscribe even after the master reference has been
            // cleared.
            if (master != null && master.ClientCharacter != null && !_refOnRebuildCharacterData)
            {
                master.ClientCharacter.OnRebuildCharacterData += _OnRebuildCharacterData;
                _masterCharacter = master.ClientCharacter;
                _refOnRebuildCharacterData = true;
            }
        }

        protected override void _DestroyImpl()
        {
            if (_refOnRebuildCharacterData)
            {
                if (_masterCharacter != null)
                {
                    _masterCharacter.OnUnsubscribeRebuildCharacterData(_OnRebuildCharacterData);
                }
                _masterCharacter = null;
                _refOnRebuildCharacterData = false;
            }
            base._DestroyImpl();
        }

        private void _OnRebuildCharacterData(Character.Character character)
        {
            _killImmediate = true;
        }

        /// <summary>
        /// Runs after the base tick, so a flag set by a master rebuild leads to MonsterDead and
        /// DestroyStageUnit on the next tick after the event.
        /// </summary>
        protected override void _TickImpl(float deltaTime)
        {
            base._TickImpl(deltaTime);
            
            if (_killImmediate)
            {
                GameStageUnitManager.Instance.MonsterDead(this);
                ClientStageUnitManager.Instance.DestroyStageUnit(this, null);
            }
        }

        protected override bool _CheckAlive(float deltaTime)
        {
            // The base check runs first, so _GetMaster() is used only when it returns a master.
            if(base._CheckAlive(deltaTime) && _GetMaster().HasSkillID(this.ThatSkillID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only while the master's current skill is this monster's skill; false when there is
        /// no master.
        /// </summary>
        public bool ThatSkillCasting()
        {
            var master = _GetMaster();
            return master != null && master.ClientCharacter.GetSkillProcessor().CurrentSkillID == this.ThatSkillID;
        }

        public int ThatSkillID { get { return (this.Descriptor as SkillSubsidiaryMonsterDescriptor).thatSkillID; } }

        private bool _killImmediate = false;
        private Client.Character.Character _masterCharacter;
        private bool _refOnRebuildCharacterData = false;
    }
}
