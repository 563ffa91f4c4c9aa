/*
 * Drives the three spell buttons of the battle HUD, each backed by a Lua controller object.
 * InitSpellItems builds the items, registers for passive skill events and subscribes to the host
 * player's character-data rebuild, and both setup and each rebuild push the equipped spell passive
 * ids into the buttons. Events from spell passives cast by the host player unit reach the buttons
 * holding the matching id as a reset or a trigger. Tick forwards frame time to each button.
 * DisposeSpellItems reverses the subscriptions and disposes the Lua objects.
 */
using System.Collections.Generic;
using LuaInterface;
using Unique.Skill;
using UnityEngine;
using Client.Stock;
using Client.Character;

namespace Client.UI
{
    [Lua.Wrappable]
    public class UIBattleSpellControl : IPassiveSkillEventListener
    {
        public UIBattleSpellControl()
        {
            spellItemList = new List<UIBattleSpellItem>(3);
            // Button i uses path i, and _ResetItems pairs it with equipped spell passive i.
            spelltrans = new string[] { "Footer/SpellControl/btnSpell1", "Footer/SpellControl/btnSpell2", "Footer/SpellControl/btnSpell3" };
        }

        /// <summary>
        /// Each button's transform is looked up under gridTransform by the fixed paths set in the
        /// constructor. The initial reset runs only after the rebuild handler is attached.
        /// </summary>
        public void InitSpellItems(Transform gridTransform)
        {
            PassiveSkillEventDispatcher.Instance.Register(this);
            for (int i = 0; i < 3; i++)
            {
                Transform grid = gridTransform.Find(spelltrans[i]);
                UIBattleSpellItem spellItem = new UIBattleSpellItem(grid);
                spellItemList.Add(spellItem);
            }
            PlayerManager.Instance.GetHostPlayer().OnRebuildCharacterData += new System.Action<Character.Character>(UIFightWindow_OnRebuildCharacterData);
            _ResetItems();
        }

        private void UIFightWindow_OnRebuildCharacterData(Character.Character obj)
        {
            _ResetItems();
        }

        public void DisposeSpellItems()
        {
            // Removing with a new delegate works because delegates to the same instance method
            // compare equal.
            PlayerManager.Instance.GetHostPlayer().OnRebuildCharacterData -= new System.Action<Character.Character>(UIFightWindow_OnRebuildCharacterData);
            for (int i = 0; i < spellItemList.Count; i++)
            {
                UIBattleSpellItem spellItem = spellItemList[i];
                // Disposes each button's Lua object before the list is emptied. After this the
                // buttons cannot be reused.
                spellItem.Clear();
            }
            spellItemList.Clear();
            PassiveSkillEventDispatcher.Instance.Unregister(this);
        }

        private void _ResetItems()
        {
            // Requires at least three equipped spell passive entries and three built buttons,
            // since indexes 0 to 2 are read directly. OnPassiveReset follows each id change so the
            // Lua side refreshes its display.
            int[] equippedSpellPassiveSkills = PlayerManager.Instance.GetHostPlayer().GetSkillList().GetEquippedSpellPassiveSkills();
            for (int i = 0; i < 3; i++)
            {
                UIBattleSpellItem spellItem = spellItemList[i];
                int passiveID = equippedSpellPassiveSkills[i];
                spellItem.SetPassiveID(passiveID);
                spellItem.OnPassiveReset();
            }
        }

        public void Tick(float deltaTime)
        {
            for (int i = 0; i < spellItemList.Count; i++)
            {
                UIBattleSpellItem spellItem = spellItemList[i];
                spellItem.Tick(deltaTime);
            }
        }

        /// <summary>
        /// Ignores any event whose source is not a spell passive, whose caster is missing, or whose
        /// caster's AI actor is not the host player unit. Event types other than Reset and Trigger
        /// are ignored.
        /// </summary>
        public void OnPassiveSkillEvent(PassiveSkillEvent passiveSkillEvent)
        {
            if (passiveSkillEvent.CreatSource != PassiveCreateSource.Spell)
            {
                return;
            }
            if (passiveSkillEvent.Caster == null)
            {
                return;
            }

            var stageUnit = passiveSkillEvent.Caster.GetSkillAIActor() as Unique.StageUnits.TransformableStageUnit;
            if (stageUnit == null)
            {
                return;
            }
            if (!(stageUnit is StageUnits.HostPlayerUnit))
            {
                return;
            }

            switch (passiveSkillEvent.Type)
            {
                case PassiveDispatcherType.Reset:
                    _OnPassiveReset(passiveSkillEvent.ID);
                    break;
                case PassiveDispatcherType.Trigger:
                    _OnPassiveTrigger(passiveSkillEvent.ID);
                    break;
            }
        }

        private void _OnPassiveReset(int passiveID)
        {
            // Every button holding the id is notified, so a passive equipped in two slots updates
            // both buttons.
            for (int i = 0; i < spellItemList.Count; i++)
            {
                UIBattleSpellItem spellItem = spellItemList[i];
                if (spellItem.passiveID == passiveID)
                {
                    spellItem.OnPassiveReset();
                }
            }
        }

        private void _OnPassiveTrigger(int passiveID)
        {
            for (int i = 0; i < spellItemList.Count; i++)
            {
                UIBattleSpellItem spellItem = spellItemList[i];
                if (spellItem.passiveID == passiveID)
                {
                    spellItem.OnPassiveTrigger();
                }
            }
        }

        private List<UIBattleSpellItem> spellItemList;
        private string[] spelltrans;
    }

    /// <summary>
    /// Wraps one Lua spell-button object created from the controller's prototype. The C# side keeps
    /// the current passive id so events can be matched without calling into Lua.
    /// </summary>
    public class UIBattleSpellItem
    {
        public UIBattleSpellItem(Transform transform)
        {
            // The named Lua function is called with "prototype" to obtain the class table. Its New
            // function then builds the instance for this transform.
            LuaFunction construtor = Lua.LuaManager.Instance.GetLuaFunction("Controller.FightSpellItemController");
            LuaTable definiction = construtor.CallFunc("prototype").GetObject() as LuaTable;
            LuaFunction new_func = definiction.GetFunction("New");
            LuaResult result = new_func.CallFunc(transform);
            _luaItem = result.GetObject() as LuaTable;
        }

        public void Clear()
        {
            LuaFunction dispose_func = _luaItem.GetFunction("Dispose");
            // Dispose is called with the table as its self argument. Once _luaItem is null, any
            // further call on this item fails.
            dispose_func.CallAction(_luaItem);
            _luaItem = null;
        }

        public void SetPassiveID(int passiveID)
        {
            // The id is stored before Lua is told about it, so event matching always uses the last
            // id set.
            this.passiveID = passiveID;

            if (_setPassiveIDFunc == null)
            {
                _setPassiveIDFunc = _luaItem.GetFunction("SetPassiveID");
            }
            _setPassiveIDFunc.CallAction(_luaItem, passiveID);
        }

        public void Tick(float deltaTime)
        {
            if (_tickFunc == null)
            {
                _tickFunc = _luaItem.GetFunction("OnTick");
            }
            _tickFunc.CallAction(_luaItem, deltaTime);
        }

        public void OnPassiveReset()
        {
            if (_onPassiveResetFunc == null)
            {
                _onPassiveResetFunc = _luaItem.GetFunction("OnPassiveReset");
            }
            _onPassiveResetFunc.CallAction(_luaItem);
        }

        public void OnPassiveTrigger()
        {
            if (_onPassiveTriggerFunc == null)
            {
                _onPassiveTriggerFunc = _luaItem.GetFunction("OnPassiveTrigger");
            }
            _onPassiveTriggerFunc.CallAction(_luaItem);
        }

        public int passiveID { get; private set; }

        private LuaTable _luaItem;
        /// <summary>
        /// Lua functions are looked up on first use and then cached for the life of the Lua object.
        /// </summary>
        private LuaFunction _setPassiveIDFunc;
        private LuaFunction _tickFunc;
        private LuaFunction _onPassiveResetFunc;
        private LuaFunction _onPassiveTriggerFunc;
    }
}
