/*
 * Handles dungeon behaviour for Lua while the player is outside the main city. OnEnter shows
 * player headboards, subscribes to HP-change and monster-death game events, switches the mask to
 * battle mode and may lower graphics. OnExit undoes each of these, stops all animations and
 * unloads unused assets, so the two calls belong together as a pair. The event handlers and
 * TmpCheckHostPlayerState wrap Lua events in BattleEventToChildEvent and push them to the game's
 * Lua side.
 */
using Unique.UIEngine;
using Unique.StageUnits;
using Client.StageUnits;
using Client.BattleFSM;
using Client.Character;
using Client.GameEvent;
using Client.Animation;
using Client.UI;
using Client.UI.Controller;

namespace Client.InGameFSM
{
	/// <summary>
	/// 副本行为的处理
	/// </summary>
	[Lua.Wrappable]
    public class OutsideMainCityStateUtility
    {
        /// <summary>
        /// Starts true, so the first check that finds the host not alive fires the dying event;
        /// after that, an event fires only when the state flips from alive to not alive.
        /// </summary>
        private bool __hostPlayerStillAlive = true;
		/// <summary>
		/// The graphics level saved on entry so that exit can restore it; it is written only when
		/// low mode is switched on.
		/// </summary>
		private HWLevel oldGfxLevel;

        public static OutsideMainCityStateUtility Instance = new OutsideMainCityStateUtility();

        public void OnEnter()
        {
			var mgr = UIControllerManager.Instance;
			mgr.GetController<UIPlayerHeadboardController>().Visible = true; 

			GameEventManager.Instance.SubscribeEvent(GameEvents.HpChanged, _onHpChanged);
            GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterDead, _onMonsterDead);
            UIMask.SetMaskMode(MaskModeEnum.InBattle);
            _toggleLowGFXMode(true);
        }

        public void OnExit()
        {
            _toggleLowGFXMode(false);
            
            TLAnimRuntimeManager.StopAllAnimations();
			var mgr = UIControllerManager.Instance;
			mgr.GetController<UIPlayerHeadboardController>().Visible = false;
			mgr.DestroyController<UIGadgetTipController>();
            
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.HpChanged, _onHpChanged);
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterDead, _onMonsterDead);
            Game.UnloadUnusedAssets();
            UIMask.SetMaskMode(MaskModeEnum.Common);
        }
        
        public void CreateMementos()
        {
            Content.CreateMementos();
        }

        protected void _onHpChanged(GameEventArgs args)
        {
            HpChangedEvent ev = args as HpChangedEvent;
            BattleStageUnit bsu = GameStageUnitManager.Instance.GetStageUnitByCharacterID(ev.ReceiverID) as BattleStageUnit;
            // Only HP changes on players, pets and boss monsters reach Lua, and each carries the
            // receiver's current health divided by its maximum health.
            if (_CheckDamageRecevier(bsu) == false)
                return;

            Unique.RangeAttributeVariable hp = bsu.ClientCharacter.GetCharacterData().HealthPoint;
            float percent = hp.Value / hp.Max;

            // The Lua event is disposed as soon as InputLuaEvent returns.
            using (LuaBattleHpChangedEvent luaEvent = LuaBattleHpChangedEvent.Create(ev.Value, ev.CasterID, ev.ReceiverID, percent))
            {
                GameFSM.BattleEventToChildEvent e = new GameFSM.BattleEventToChildEvent(luaEvent);
                Content.InputLuaEvent(e);
            }
        }

        protected void _onMonsterDead(GameEventArgs args)
        {
            MonsterDeadEvent ev = args as MonsterDeadEvent;
            using (LuaMonsterDeadEvent luaEvent = LuaMonsterDeadEvent.Create(ev.NPCTemplateID, ev.LastAttackerID))
            {
                GameFSM.BattleEventToChildEvent e = new GameFSM.BattleEventToChildEvent(luaEvent);
                Content.InputLuaEvent(e);
            }
        }

        protected void _toggleLowGFXMode(bool lowMode)
        {
            // Applies only to expedition battles. On entry, a Low setting stays Low and any other
            // setting is forced to MIDDLE_LOW; on exit, the saved level comes back.
            if (!BattleFSMUtility.IsExpeditionBattle(Game.Instance.CurrentBattleType))
                return;

            if (lowMode)
            {
                oldGfxLevel = GameSettings.Instance.GfxLevel;
                GameSettings.Instance.ChangeGfxSetting((HWLevel.Low == oldGfxLevel) ? HWLevel.Low : HWLevel.MIDDLE_LOW);
            }
            else
            {
                GameSettings.Instance.ChangeGfxSetting(oldGfxLevel);
            }
        }
        
        /// <summary>
        /// Checks run in order: a missing unit or character is rejected, then players and pets are
        /// accepted, and among the remaining units only boss monsters are accepted.
        /// </summary>
        private bool _CheckDamageRecevier(BattleStageUnit bsu)
        {
            if (bsu == null || bsu.ClientCharacter == null)
                return false;

            if (PlayerManager.Instance.IsPlayer(bsu.ClientCharacter.ID))
                return true;

            if (PetManager.Instance.IsPet(bsu.ClientCharacter.ID))
                return true;

            Monster monster = bsu as Monster;
            if (monster != null && monster.IsBoss)
                return true;

            return false;
        }

        public void TmpCheckHostPlayerState()
        {
            Player player = HostPlayerController.GetHostPlayer();
            if (player == null)
                return ;

            // The host counts as alive only when it is not dead, not disappeared and not
            // destroyed. On a change to not alive, the dying game event fires immediately and Lua
            // gets a child event with ID 0. A change back to alive only resets the flag, so a
            // later death fires again.
            bool alive= (player.IsDead() == false && player.IsDisapper() == false && player.IsDestroyed == false);
            if (__hostPlayerStillAlive != alive)
            {
                __hostPlayerStillAlive = alive;
                if (!__hostPlayerStillAlive)
                {
	                GameEventManager.Instance.FireEvent(GameEvents.HostPlayerDying, GameEventManager.Usage.Immediate);
	                
                    // 宿主玩家快要撑不住咯
                    GameFSM.BattleEventToChildEvent e = new GameFSM.BattleEventToChildEvent(new Unique.FSM.Event(0));
                    Content.InputLuaEvent(e);
                }
            }
        }

        protected Game Content { get { return Game.Instance; } }
    }
}
