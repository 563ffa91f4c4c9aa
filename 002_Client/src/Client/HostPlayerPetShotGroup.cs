/*
 * Drives the pet-shot HUD for the host player. It builds three PetShotTeam panels, and while shown
 * it holds the host Player, its PlayerUnit and its HostPlayerPetsInfo. OnShow resolves those
 * objects, attaches handlers for pet-info changes and pet switches, subscribes to global game
 * events, and passes the unit to every team. OnHide removes those subscriptions and references
 * again. The pet-info, switch and all-die handlers end in OnRefresh, which only asks each team to
 * rebuild on its next tick, so OnTick must run each frame for refreshes and animations to take
 * effect.
 */
namespace Client
{
    using Client.Character;
    using Client.StageUnits;
    using Unique;
    using UnityEngine;

    public class HostPlayerPetShotGroup
    {
        private Transform _transform;
        /// <summary>
        /// One panel per team. The array index equals the team id passed to that panel, from 0 to
        /// 2.
        /// </summary>
        private PetShotTeam[] _petShotTeams;

        private HostPlayerPetsInfo _hostPlayerPetsInfo;
        private PlayerUnit _playerUnit;
        private Player _player;

        /// <summary>
        /// Set by OnShow and cleared by OnHide. It stops the game events from being subscribed
        /// twice, and lets OnHide unsubscribe only what was subscribed.
        /// </summary>
        private bool _isShowed;

        /// <summary>
        /// Record whether the handlers on _hostPlayerPetsInfo and on the unit's pit are attached.
        /// This way _AddRefs never adds a second copy and _RemoveRefs never removes one that is
        /// absent.
        /// </summary>
        private bool _petChangeRef;
        private bool _petSwitchRef;

        public HostPlayerPetShotGroup(Transform transform, UIFightPetWindow window)
        {
            this._petShotTeams = new PetShotTeam[3];
            this._transform = transform;
            for (int i = 0; i < 3; i++)
            {
                // Children are looked up by the names Team1, Team2 and Team3, while the team id
                // given to PetShotTeam stays zero-based.
                Transform teamTrans = this._transform.DeepFindEx("Team" + (i + 1));
                this._petShotTeams[i] = new PetShotTeam(teamTrans, window, this, i);
            }
        }

        public void OnDispose()
        {
            this._petShotTeams.ForEachEx(delegate(PetShotTeam petShotTeam)
            {
                petShotTeam.OnDispose();
            });
        }

        public void OnShow()
        {
            // When the system is locked, the group is hidden and nothing else happens. Because
            // _isShowed is not changed, a later call after unlocking still performs the setup.
            bool sealed_ = LuaDelegate.SystemUnlock.CheckSystemLocked("PetShotMain", true);
            this._transform.SetActiveEx(!sealed_);
            if (!sealed_ && !this._isShowed)
            {
                // Handlers are removed before the references are cleared, because _RemoveRefs
                // needs the old info and unit objects to detach from. Reversing the order would
                // leave the old objects holding these handlers.
                this._RemoveRefs();
                this._ClearPlayer();
                // Teams receive the unit only after it has been resolved here; each team's OnShow
                // schedules a refresh that reads this unit's pit.
                this._FindPlayer();
                this._AddRefs();
                this._petShotTeams.ForEachEx(delegate(PetShotTeam petShotTeam)
                {
                    petShotTeam.OnShow(this._playerUnit);
                    return;
                });

                GameEventManager.Instance.SubscribeEvent(GameEvents.PetSwitchResult, this._HandleOnPetSwitchResult);
                GameEventManager.Instance.SubscribeEvent(GameEvents.MyFollowPetsAllDie, this._HandleOnMyFollowPetsAllDie);
                GameEventManager.Instance.SubscribeEvent(GameEvents.MyFollowPetsAllRevive, this._HandleOnMyFollowPetsAllRevive);
                this._isShowed = true;
            }
        }

        public void OnHide()
        {
            if (this._isShowed)
            {
                GameEventManager.Instance.UnsubscribeEvent(GameEvents.PetSwitchResult, this._HandleOnPetSwitchResult);
                GameEventManager.Instance.UnsubscribeEvent(GameEvents.MyFollowPetsAllDie, this._HandleOnMyFollowPetsAllDie);
                GameEventManager.Instance.UnsubscribeEvent(GameEvents.MyFollowPetsAllRevive, this._HandleOnMyFollowPetsAllRevive);
                this._petShotTeams.ForEachEx(delegate(PetShotTeam petShotTeam)
                {
                    petShotTeam.OnHide();
                });

                // Uses the same remove-then-clear order as OnShow. Afterwards PlayerUnit returns
                // null until the next OnShow.
                this._RemoveRefs();
                this._ClearPlayer();
                this._isShowed = false;
            }
        }

        public void SetVisible(bool active)
        {
            this._transform.SetActiveEx(active);
        }

        public void OnTick(float deltaTime)
        {
            this._petShotTeams.ForEachEx(delegate(PetShotTeam petShotTeam)
            {
                petShotTeam.OnTick(deltaTime);
            });
        }

        public void OnRefresh()
        {
            this._petShotTeams.ForEachEx(delegate(PetShotTeam petShotTeam)
            {
                petShotTeam.OnRefresh();
            });
        }

        // 事件注册相关
        private void _RemoveRefs()
        {
            // 注销宠物信息事件
            if (this._hostPlayerPetsInfo != null)
            {
                if (this._petChangeRef)
                {
                    this._hostPlayerPetsInfo.OnChangePetRe -= this._HandleOnChangePetRe;
                    this._petChangeRef = false;
                }
            }
            else
            {
                // With no info object there is nothing to detach from, so the flag is simply
                // reset.
                this._petChangeRef = false;
            }
            // 注销宠物逻辑事件
            if (this._playerUnit != null)
            {
                if (this._petSwitchRef)
                {
                    this._playerUnit.pit.PetSwitch -= this._HandleOnPetSwitch;
                    this._petSwitchRef = false;
                }
            }
            else
            {
                this._petSwitchRef = false;
            }
        }

        private void _AddRefs()
        {
            // 注册宠物信息事件
            if (this._hostPlayerPetsInfo != null)
            {
                if (!this._petChangeRef)
                {
                    this._hostPlayerPetsInfo.OnChangePetRe += this._HandleOnChangePetRe;
                    this._petChangeRef = true;
                }
            }
            // 注册宠物逻辑事件
            if (this._playerUnit != null)
            {
                if (!this._petSwitchRef)
                {
                    this._playerUnit.pit.PetSwitch += this._HandleOnPetSwitch;
                    this._petSwitchRef = true;
                }
            }
        }

        private void _ClearPlayer()
        {
            this._player = null;
            this._playerUnit = null;
            this._hostPlayerPetsInfo = null;
        }

        private void _FindPlayer()
        {
            // Resolves the host Player, finds its PlayerUnit by character id, and takes the unit's
            // pets info. The cast yields null if Pets is not a HostPlayerPetsInfo, and in that
            // case _AddRefs skips that handler.
            this._player = PlayerManager.Instance.GetHostPlayer();
            this._playerUnit = PlayerUnitTools.GetPlayerUnit(this._player.GetCharacterData().ID);
            this._hostPlayerPetsInfo = this._playerUnit.player.GetPlayerInfo().Pets as HostPlayerPetsInfo;
        }

        // 出战所有宠物死亡
        private void _HandleOnMyFollowPetsAllDie(GameEventArgs arg)
        {
            this._MyFollowPetsAllDie();
        }

        // 出战所有宠物复活
        private void _HandleOnMyFollowPetsAllRevive(GameEventArgs arg)
        {
        }

        private void _HandleOnPetSwitchResult(GameEventArgs arg)
        {
        }

        /// <summary>
        /// The team and order arguments are not used. Every team is refreshed, because a switch can
        /// change which team is expanded and which pets are swapped.
        /// </summary>
        private void _HandleOnPetSwitch(int comePetTeamId, int comePetPetOrder)
        {
            OnRefresh();
        }

        /// <summary>
        /// Starts from the pit's current pet. If no unit is found at its index, or the pet belongs
        /// to no team, it takes the all-die path; otherwise it takes the switch path. Both paths
        /// end in OnRefresh.
        /// </summary>
        private void _HandleOnChangePetRe(HostPlayerPetsInfo info, LanraRel.IBean bean)
        {
            int index = this._playerUnit.pit.GetPetIndex(this._playerUnit.pit.CurrentPetCharacterId);
            PetUnit petUnit = this._playerUnit.pit.GetPetUnit(index);
            if (petUnit == null)
            {
                this._MyFollowPetsAllDie();
                return;
            }
            int id;
            int order;
            bool hasTeam = this._playerUnit.pit.GetTeamIdOrder(this._playerUnit.pit.CurrentPetCharacterId, out id, out order);
            if (hasTeam)
            {
                this._HandleOnPetSwitch(id, order);
            }
            else
            {
                this._MyFollowPetsAllDie();
            }
        }

        private void _MyFollowPetsAllDie()
        {
            OnRefresh();
        }

        /// <summary>
        /// Reads _player, which is null before the first OnShow and after OnHide, so this is only
        /// usable while the group is shown.
        /// </summary>
        public int PlayerCharacterId
        {
            get { return _player.GetCharacterData().ID; }
        }

        public PlayerUnit PlayerUnit
        {
            get { return _playerUnit; }
        }
    }
}
