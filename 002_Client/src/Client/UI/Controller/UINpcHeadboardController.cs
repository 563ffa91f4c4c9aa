/*
 * Keeps floating headboards (HP bars and interaction hints) above monsters and pets, keyed by
 * character ID and drawn from a pooled set on the window. On load it subscribes to spawn, death,
 * pet-activity and HP-change events, and dispose removes those subscriptions. Headboards are
 * created lazily by _GetHeadboard and released by _RemoveHeadboard. HP changes are not applied
 * immediately: they are cached per character and flushed in Tick, a few per frame, so a burst of
 * changes is spread over several frames.
 */
using System;
 using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using LuaInterface;
using callback = System.Action<string, Client.UI.Window.UINpcHeadboard>;
using Client.UI.Window;
using Client.StageUnits;
using Client.InGameFSM;


namespace Client.UI.Controller
{
	public class UINpcHeadboardController : UIController<UINpcHeadboardWindow, UINpcHeadboardController>
	{
        /// <summary>
        /// Used both for pre-expanding the pool and as the starting capacity of the lookup
        /// collections.
        /// </summary>
        private const int NPC_HEADBOARD_EXPAND_COUNT = 32;

        /// <summary>
        /// Maps a character ID to its active headboard. Entries are added only in _GetHeadboard and
        /// removed only in _RemoveHeadboard.
        /// </summary>
        private Dictionary<int, UINpcHeadboard> _dict;

		protected override string _WindowResource
		{
			get
			{
				return "uiprefab/npc_headboard";
			}
		}
		
		protected override void _OnLoadImpl()
		{
			// On low-memory devices the pool is not pre-filled, and headboards are spawned one by
			// one as needed.
			if( GameSettings.Instance.MemLevel != HWLevel.Low)
			{
                _window.headboardPool.Expand(NPC_HEADBOARD_EXPAND_COUNT, _SetUpHeadboard);
			}

            // These collections are created before the event subscriptions below, because the
            // handlers read and write them.
            _dict = new Dictionary<int, UINpcHeadboard>(NPC_HEADBOARD_EXPAND_COUNT);
            _delayHpChangeDict = new Dictionary<int, HPChangeCache>(NPC_HEADBOARD_EXPAND_COUNT);
            _delayHpChangeRemoveList = new List<int>(NPC_HEADBOARD_EXPAND_COUNT);

            GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterSpawn, _OnMonsterSpawned);
			GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
			GameEventManager.Instance.SubscribeEvent(GameEvents.HpChanged, _OnHpChanged);
			GameEventManager.Instance.SubscribeEvent(GameEvents.PetSpawn, _OnPetSpawned);
			GameEventManager.Instance.SubscribeEvent(GameEvents.PetActive, _OnPetActive);
			base._OnLoadImpl();
		}

		protected override void _OnDisposeImpl()
		{
			//Unsubscribe events
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterSpawn, _OnMonsterSpawned);
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.HpChanged, _OnHpChanged);
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.PetSpawn, _OnPetSpawned);
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.PetActive, _OnPetActive);

			//Event unsubscribing
			GameStageUnitManager manager = GameStageUnitManager.Instance;
			// Detaches the rebuild callback that _GetHeadboard attached to each tracked character.
			if (manager != null)
			{
				foreach (int ID in _dict.Keys)
				{
					BattleStageUnit monster = manager.GetStageUnitByCharacterID(ID) as BattleStageUnit;
					if (monster != null && monster.ClientCharacter != null)
					{
						monster.ClientCharacter.OnUnsubscribeRebuildCharacterData(_OnCharacterDataRebuilt);
					}
				}
			}

			// After dispose these collections are null. RefreshAllNpcTriggerButton checks for that
			// state.
			_dict.Clear();
			_dict = null;

            _delayHpChangeDict.Clear();
            _delayHpChangeDict = null;

            _delayHpChangeRemoveList.Clear();
            _delayHpChangeRemoveList = null;

			base._OnDisposeImpl();
		}

        public override void Tick(float deltaTime)
		{
			base.Tick(deltaTime);
			// Every live headboard is updated each tick, before any queued HP change is applied.
			var enumerator= _dict.GetEnumerator();
			UINpcHeadboard headboard;
			while(enumerator.MoveNext())
			{
				headboard = enumerator.Current.Value;
				headboard.UpdateInformation(deltaTime);
			}

			 // _frame and _counter are static. The budget of two HP writes is therefore shared per
			 // frame, even if Tick runs more than once in a frame.
			 if (_frame != Time.frameCount)
            {
                _frame = Time.frameCount;
                _counter = 0;
            }

          
            // Keys that are applied are collected into _delayHpChangeRemoveList rather than
            // removed here, because removing from a dictionary during enumeration invalidates the
            // enumerator.
            var hpChangeEnumerator = _delayHpChangeDict.GetEnumerator();
            UINpcHeadboard npcHeadboard;
            while (hpChangeEnumerator.MoveNext())
            {
                KeyValuePair<int, HPChangeCache> keyValuePair = hpChangeEnumerator.Current;
                HPChangeCache hpchangeCache = keyValuePair.Value;
                // Entries within 6 frames of their first queued change share the per-frame budget;
                // older entries (e.g. one first queued at frame 100, seen after frame 106) are
                // applied at once.
                bool overdue = hpchangeCache.counter + 6 < Time.frameCount;
                if (overdue || _counter < 2)
                {
                    // At most 2 headboards within their window get their HP written per frame;
                    // the rest stay queued for later frames.
                    _counter++;
                    // Passes true so that a queued unit whose headboard is missing gets one
                    // spawned.
                    npcHeadboard = _GetHeadboard(hpChangeEnumerator.Current.Key, true);
                    npcHeadboard.HpProgress = hpChangeEnumerator.Current.Value.value;
                    _delayHpChangeRemoveList.Add(hpChangeEnumerator.Current.Key);
                }
            }

            // Removal happens only after enumeration has finished. The list is cleared so it can
            // be reused next tick.
            if(_delayHpChangeRemoveList.Count!=0)
            {
                for (int i = 0; i < _delayHpChangeRemoveList.Count; i++)
                {
                    _delayHpChangeDict.Remove(_delayHpChangeRemoveList[i]);
                }
                _delayHpChangeRemoveList.Clear();
            }
		}

		/// <summary>
		/// ID is the character ID used to find the headboard, while monster.ID is the monster's own
		/// id used for guild-war checks. A footstone gets the guild-war hint, optionally with its
		/// name. A chest shows its hint only when ShowChest allows it. Anything else gets the plain
		/// hint.
		/// </summary>
		public void ShowInteractHint(int ID, bool show,Monster monster,bool showGuildWarName = false)
		{
			UINpcHeadboard headboard = _GetHeadboard(ID, true);
			if (headboard != null)
			{
                if(GuildWarStateUtility.Instance.IsFootStone(monster.ID))
                {
                    headboard.ShowGuildWarInteractHint(show, showGuildWarName);
                }
                else if(GuildWarStateUtility.Instance.IsChest(monster))
                {
                    headboard.ShowInteractHint(show && GuildWarStateUtility.Instance.ShowChest(monster.ID));
                }
                else
                {
                    headboard.ShowInteractHint(show);
                }

			}
		}

		/// <summary>
		/// Creates the headboard if needed, applies the style and sets how long the bar stays
		/// visible. It returns false only when no headboard was obtained.
		/// </summary>
		public bool SetHpBarStyle(int ID, HpBarVisibleStyle visibleStyle, HpBarStyle uiStyle, bool ally, float duration)
		{
			UINpcHeadboard headboard = _GetHeadboard(ID, true);
			if(headboard != null)
			{
				headboard.SetHpStyle(visibleStyle, uiStyle, ally);
				headboard.HpBarVisibleDuration = duration;
				return true;
			}
			return false;
		}

        /// <summary>
        /// When false, HP changes on pets are ignored, so pets get no HP bar from _OnHpChanged.
        /// </summary>
        public bool ShowPetHpBar { get; set; }

		#region Headboard creating, getting & updating
		/// <summary>
		/// Used both when pre-expanding the pool and when spawning. It parents the headboard under
		/// the window, resets its scale and initialises it.
		/// </summary>
		private void _SetUpHeadboard(UINpcHeadboard headboard)
		{
			headboard.transform.parent = _window.transform;
			headboard.transform.localScale = Vector3.one;
			headboard.Initialise();
		}

		/// <summary>
		/// When a character's data is rebuilt, its existing headboard is re-bound to the current
		/// stage unit. No new headboard is created here.
		/// </summary>
		private void _OnCharacterDataRebuilt(Character.Character character)
		{
			BattleStageUnit monster = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(character.ID) as BattleStageUnit;
			if(monster != null)
			{
				UINpcHeadboard headboard = _GetHeadboard(character.ID, false);
				if(headboard != null)
				{
					headboard.SetOwner(monster);
				}
			}
		}

		/// <summary>
		/// Returns null when no headboard exists and createIfDontExist is false. When creating, it
		/// names the object by unit type ("monster_", "pet_", otherwise "user_") plus
		/// ObjectData.id. It also subscribes to the character's rebuild event and sets the owner.
		/// </summary>
		private UINpcHeadboard _GetHeadboard(int ID, bool createIfDontExist)
		{
			UINpcHeadboard headboard = null;
			_dict.TryGetValue(ID, out headboard);
			if(headboard == null)
			{
				if(createIfDontExist)
				{
					BattleStageUnit monster = GameStageUnitManager.Instance.GetStageUnitByCharacterID(ID) as BattleStageUnit;
					headboard = _window.headboardPool.Spawn(_SetUpHeadboard);
                    if (monster is Monster)
                    {
                        headboard.gameObject.name = "monster_" + monster.ObjectData.id;
                    }
                    else if (monster is PetUnit)
                    {
                        headboard.gameObject.name = "pet_" + monster.ObjectData.id;
                    }
                    else
                    {
                        headboard.gameObject.name = "user_" + monster.ObjectData.id;
                    }
					// The entry is stored under the unit's ClientCharacter.ID.
					_dict.Add(monster.ClientCharacter.ID, headboard);
					monster.ClientCharacter.OnSubscribeRebuildCharacterData(_OnCharacterDataRebuilt);
					headboard.SetOwner(monster);
				}
			}

			return headboard;
		}

		/// <summary>
		/// Returns the headboard to the pool and detaches the rebuild handler. It also drops any
		/// queued HP change; otherwise Tick would call _GetHeadboard with create set to true and
		/// bring the headboard back.
		/// </summary>
		private void _RemoveHeadboard(int ID)
		{
			UINpcHeadboard headboard = _GetHeadboard(ID, false);
			if(headboard != null)
			{
				_window.headboardPool.Recycle(headboard);
				_dict.Remove(ID);
			}

			BattleStageUnit monster = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(ID) as BattleStageUnit;
			if (monster != null && monster.ClientCharacter != null)
			{
				monster.ClientCharacter.OnRebuildCharacterData -= _OnCharacterDataRebuilt;
			}

            _delayHpChangeDict.Remove(ID);
		}
		#endregion

		#region Game Events
		/// <summary>
		/// A spawn event with Spawned false means the monster left, so its headboard is released. A
		/// footstone that spawns shows its guild-war hint and name right away.
		/// </summary>
		private void _OnMonsterSpawned(GameEventArgs args)
		{
			Client.GameEvent.MonsterSpawnEvent spawnEvent = args as Client.GameEvent.MonsterSpawnEvent;
			if (!spawnEvent.Spawned && spawnEvent.Monster != null && spawnEvent.Monster.npc != null)
			{
				_RemoveHeadboard(spawnEvent.Monster.npc.ID);
			}

			//if this is a footstone monster, we should display its info as long as it spawns
            if(spawnEvent.Spawned && spawnEvent.Monster != null && spawnEvent.Monster.ID > 0 && GuildWarStateUtility.Instance.IsFootStone(spawnEvent.Monster.ID))
            {
                ShowInteractHint(spawnEvent.Monster.npc.ID, true,spawnEvent.Monster,true);
            }
		}

		/// <summary>
		/// A pet that becomes inactive loses its headboard.
		/// </summary>
		private void _OnPetActive(GameEventArgs args)
		{
			Client.GameEvent.PetActiveEvent active = args as Client.GameEvent.PetActiveEvent;
			if(!active.Active)
			{
				_RemoveHeadboard(active.Pet.pet.ID);
			}
		}

		private void _OnPetSpawned(GameEventArgs args)
		{
			Client.GameEvent.PetSpawnEvent spawnEvent = args as Client.GameEvent.PetSpawnEvent;
			if(!spawnEvent.Spawned && spawnEvent.Pet != null && spawnEvent.Pet.pet != null)
			{
				_RemoveHeadboard(spawnEvent.Pet.pet.ID);
			}
		}

		private void _OnMonsterDead(GameEventArgs args)
		{
			Client.GameEvent.MonsterDeadEvent monsterDeadEvent = args as Client.GameEvent.MonsterDeadEvent;
			_RemoveHeadboard(monsterDeadEvent.CharacterID);
		}
		
		/// <summary>
		/// Only monsters, and pets while ShowPetHpBar is true, get HP bars. Other units and units
		/// without a client character are ignored.
		/// </summary>
		private void _OnHpChanged(GameEventArgs args)
		{
			Client.GameEvent.HpChangedEvent hpEvent = args as Client.GameEvent.HpChangedEvent;
			BattleStageUnit unit = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(hpEvent.ReceiverID) as BattleStageUnit;
		
			//如果不是怪物单位，不添加血条
			if(!(unit is Monster))
			{
                if (!ShowPetHpBar || !(unit is PetUnit))
				    return;
			}
		
			if (unit.ClientCharacter == null)
				return;
		
			Unique.RangeAttributeVariable red = unit.ClientCharacter.GetCharacterData().HealthPoint;
			int ID = hpEvent.ReceiverID;
			// The HP fraction is Value / Max. For example, 250 of 1000 gives 0.25, while a
			// fraction of about zero releases the headboard instead of queuing it.
			float value = ( red.Value / red.Max );
			if (Mathf.Approximately(value, 0f))
			{
				_RemoveHeadboard(ID);
			}
			else
			{
                HPChangeCache hpchangecache = new HPChangeCache();
                hpchangecache.value = value;

                // A repeated change keeps the first queued frame number and only replaces the
                // value. The six-frame deadline in Tick therefore counts from the first change,
                // not the latest.
                if (_delayHpChangeDict.ContainsKey(ID))
                {
                    hpchangecache.counter = _delayHpChangeDict[ID].counter;
                    _delayHpChangeDict[ID] = hpchangecache;
                }
                else
                {
                    hpchangecache.counter = Time.frameCount;
                    _delayHpChangeDict.Add(ID, hpchangecache);
                }
			}
		}

        /// <summary>
        /// Asks every live headboard to refresh its trigger button. It does nothing once disposed.
        /// </summary>
        public void RefreshAllNpcTriggerButton()
        {
            if (_dict == null)
            {
                return;
            }

            var dictEnumerator = _dict.GetEnumerator();
            while (dictEnumerator.MoveNext())
            {
                dictEnumerator.Current.Value.RefreshTriggerButton();
            }
        }

        #endregion

        #region HPProgress动画优化
        /// <summary>
        /// value is the pending HP fraction, and counter is the Time.frameCount when the first
        /// still-pending change for that character was queued.
        /// </summary>
        private struct HPChangeCache
        {
            public float value;
            public int counter;
        }
        private Dictionary<int, HPChangeCache> _delayHpChangeDict;
        private List<int> _delayHpChangeRemoveList;
        /// <summary>
        /// Static, so every instance of this controller shares the per-frame budget.
        /// </summary>
        private static int _frame = 0;
        private static int _counter = 0;
        #endregion
    }
}
