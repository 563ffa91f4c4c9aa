/*
 * Manages the two spell buttons of one pet team. It registers with the passive skill dispatcher
 * when its items are built and unregisters on dispose. OnShow fixes the team id; after that, each
 * reset loads the team's spell skill ids from the host's pet info into the buttons. Dispatcher
 * events for spell-created passives cast by a pet unit go to every button whose passive ID
 * matches, and Tick advances the buttons each frame.
 */
namespace Client
{
    using Client.UI;
    using System;
    using System.Collections.Generic;
    using Client.UI.Window;
    using UnityEngine;
    using Unique.Skill;
    using Unique;
    using Client.StageUnits;
    using Unique.StageUnits;

    public class UIFightPet_SpellControl : IPassiveSkillEventListener
    {
        private List<UIBattleSpellItem> _spellItemList;
        private int _teamId;
        private string[] spelltrans;
        public UIFightPet_SpellControl()
        {
            this._spellItemList = new List<UIBattleSpellItem>(2);
            // -1 means no team yet; _ResetItems does nothing until OnShow sets a real id.
            this._teamId = -1;
            // Button child names, one per item index: index 0 is Button_Q and index 1 is Button_E.
            this.spelltrans = new string[] { "Button_Q", "Button_E" };
        }


        public void InitSpellItems(Transform transform)
        {
            // Registering here pairs with Unregister in OnDispose. Events can arrive as soon as
            // this runs, even before OnShow.
            PassiveSkillEventDispatcher.Instance.Register(this);
            Transform buttonsTrans = transform.DeepFindEx("Content");
            for (int i = 0; i < 2; i++)
            {
                // Find searches only the direct children of Content, unlike DeepFindEx.
                Transform buttonTrans = buttonsTrans.Find(this.spelltrans[i]);
                UIBattleSpellItem spellItem = new UIBattleSpellItem(buttonTrans);
                this._spellItemList.Add(spellItem);
            }
        }

        public void OnShow(int teamId)
        {
            this._teamId = teamId;
            this._ResetItems();
        }

        public void CloseSpellItems()
        {

        }

        public void OnDispose()
        {
            for (int i = 0; i < this._spellItemList.Count; i++)
            {
                UIBattleSpellItem item = this._spellItemList[i];
                item.Clear();
            }
            this._spellItemList.Clear();

            PassiveSkillEventDispatcher.Instance.Unregister(this);
        }

        public void Refresh()
        {
            this._ResetItems();
        }

        private void _ResetItems()
        {
            if (this._teamId >= 0)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
                PetTeamInfo teamInfo = petsInfo.GetPetTeamInfo(this._teamId);
                // The list must hold at least two ids, one for each button; item i takes id i.
                List<int> passiveIdList = teamInfo.GetSpellSkills();
                for (int i = 0; i < 2; i++)
                {
                    UIBattleSpellItem spellItem = this._spellItemList[i];
                    int passiveId = passiveIdList[i];
                    spellItem.SetPassiveID(passiveId);
                    // Each button is reset right after its id is set, so it starts fresh after
                    // every show or team refresh.
                    spellItem.OnPassiveReset();
                }
            }
        }

        public void Tick(float deltaTime)
        {
            for (int i = 0; i < this._spellItemList.Count; i++)
            {
                UIBattleSpellItem item = this._spellItemList[i];
                item.Tick(deltaTime);
            }
        }

        public void OnPassiveSkillEvent(PassiveSkillEvent passiveSkillEvent)
        {
            // Only passives created from a spell, with a caster whose actor is a pet unit, are
            // passed on; all others are dropped.
            if (passiveSkillEvent.CreatSource != PassiveCreateSource.Spell)
            {
                return;
            }
            if (passiveSkillEvent.Caster == null)
            {
                return;
            }
            TransformableStageUnit stageUnit = passiveSkillEvent.Caster.GetSkillAIActor() as TransformableStageUnit;
            if (stageUnit == null)
            {
                return;
            }
            if (!(stageUnit is PetUnit))
            {
                return;
            }
            // Other event types are ignored. No team check is made: an item reacts whenever its
            // passive ID matches, whichever pet cast it.
            switch (passiveSkillEvent.Type)
            {
                case PassiveDispatcherType.Reset:
                    {
                        this._OnPassiveReset(passiveSkillEvent.ID);
                        break;
                    }
                case PassiveDispatcherType.Trigger:
                    {
                        this._OnPassiveTrigger(passiveSkillEvent.ID);
                        break;
                    }
            }
        }

        /// <summary>
        /// If several items share the same ID, they all respond.
        /// </summary>
        private void _OnPassiveReset(int passiveID)
        {
            for (int i = 0; i < this._spellItemList.Count; i++)
            {
                UIBattleSpellItem item = this._spellItemList[i];
                if (item.passiveID == passiveID)
                {
                    item.OnPassiveReset();
                }
            }
        }

        private void _OnPassiveTrigger(int passiveID)
        {
            for (int i = 0; i < this._spellItemList.Count; i++)
            {
                UIBattleSpellItem item = this._spellItemList[i];
                if (item.passiveID == passiveID)
                {
                    item.OnPassiveTrigger();
                }
            }
        }

    }
}
