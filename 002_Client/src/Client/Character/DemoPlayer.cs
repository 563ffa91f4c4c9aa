/*
 * Runs a separate copy of a player in a model display room. OnShow copies a source player's info
 * into a dedicated PlayerInfo entry, rebuilds the character, and asks DemoRoomUtility for a room
 * and a placement. OnRefresh repeats the copy for a room that is already open. OnHide parks the
 * model far away and closes the room. When shown from a Player, the copy also subscribes to that
 * player's equipment, spell and god stone events and mirrors each change until OnHide
 * unsubscribes. Callers pass the room index returned by OnShow to OnRefresh and OnHide.
 */
using Client.BattleFSM;
using Unique;
using UnityEngine;

namespace Client.Character
{
    [Lua.Wrappable]
    public class DemoPlayer : Player
    {
        /// <summary>
        /// OnHide parks the hidden model at this point, far from any room.
        /// </summary>
        private Vector3 _infinityPosition;
        /// <summary>
        /// Only SetBagStandAction sets this. This class never clears it; outside code reads and
        /// resets it through NeedChangeStandAction.
        /// </summary>
        private bool _needChangeStandAction;
        
        /// <summary>
        /// Source info whose events are subscribed. _AddEquipChanged stores it, and
        /// _RemoveGodStoneEvent also reads it to unsubscribe its own handlers.
        /// </summary>
        private PlayerInfo _srcPlayerInfo;
        /// <summary>
        /// Guards against subscribing the equip and spell handlers twice when OnShow is called
        /// again before OnHide.
        /// </summary>
        private bool _equipChangedAdded;
        
        private int _fittingRoomIndex;
        private int _fittingRoomId;
        
        /// <summary>
        /// Guards the three god stone subscriptions in the same way as _equipChangedAdded.
        /// </summary>
        private bool _godStoneEventAdded;

        /// <summary>
        /// Key under which the demo's own PlayerInfo is fetched or created in PlayerInfoManager. It
        /// is kept apart from the source player's entry. The constructor sets it and the GS id to
        /// the same fixed negative value.
        /// </summary>
        private long _demoPlayerRoleId;
        private int _demoPlayerGSId;

        public DemoPlayer()
        {
            _infinityPosition = new Vector3(-10000, -10000, -10000);

            _demoPlayerRoleId = -9527;
            _demoPlayerGSId = -9527;
        }

        /// <summary>
        /// Returns the room index from the PlayerInfo overload, or -1 when the player or its info
        /// is null. Only this overload subscribes to the source's events, so a copy shown from bare
        /// PlayerInfo does not follow later changes.
        /// </summary>
        public int OnShow(int roomIndex, Player player)
        {
            if (!_Check(player))
            {
                return -1;
            }

            var info = player.GetPlayerInfo();
            if (!_Check(info))
            {
                return -1;
            }

            roomIndex = OnShow(roomIndex, info);

            // Equip subscription must come first because it stores _srcPlayerInfo, which
            // _RemoveGodStoneEvent later needs to unsubscribe.
            _AddEquipChanged(info);
            _AddGodStoneEvent(info);

            return roomIndex;
        }

        /// <summary>
        /// Gets or creates the demo entry and overwrites it from the given info. It resolves
        /// fashion when all of it is shown, rebuilds the character, then opens a room and places
        /// the model there. It returns -1 only for null input; otherwise it returns what OpenRoom
        /// gives back.
        /// </summary>
        public int OnShow(int roomIndex, PlayerInfo playerInfo)
        {
            if (!_Check(playerInfo))
            {
                return -1;
            }

            var pm = PlayerInfoManager.Instance;
            // Reuses the entry left by an earlier show, and registers a new one only on first use.
            var info = pm.GetPlayerInfo(_demoPlayerRoleId) ??
                       pm.AddPlayerInfo(_demoPlayerRoleId, new PlayerInfo(_demoPlayerRoleId, _demoPlayerGSId));
            info.CopyFrom(playerInfo);
            SetPlayerInfo(info);

            //模型展示时 如果是show全部装备  需要自己解析当前装备好的时装并展现
            if (info.showFashionAll)
            {
                BattleFSMUtility.equipPlayerFashion(this, info.equippedFashionIds, info.showFashionLocations);
            }

            RebuildCharacterData();

            // Room layout is chosen by career signed by gender. For example, Career 3 gives 3 for
            // a boy and -3 otherwise.
            int cfgGender = Gender == GenderType.BOY ? (int) Career : -(int) Career;
            Vector3 pos = Vector3.zero, rot = Vector3.zero;
            // OpenRoom receives the requested index and fills pos and rot with where the model
            // should stand. Its returned index is what OnHide later closes.
            roomIndex = DemoRoomUtility.OpenRoom(roomIndex, cfgGender, ref pos, ref rot);
            SetPosition(pos);
            SetEulerAngles(rot);
            return roomIndex;
        }

        public void OnRefresh(int roomIndex, Player player)
        {
            if (!_Check(player))
            {
                return;
            }

            var info = player.GetPlayerInfo();
            if (!_Check(info))
            {
                return;
            }

            OnRefresh(roomIndex, info);
        }

        /// <summary>
        /// Same copy and rebuild as OnShow, but it keeps the existing room through RefreshRoom and
        /// subscribes to nothing.
        /// </summary>
        public void OnRefresh(int roomIndex, PlayerInfo playerInfo)
        {
            if (!_Check(playerInfo))
            {
                return;
            }

            var pm = PlayerInfoManager.Instance;
            var info = pm.GetPlayerInfo(_demoPlayerRoleId) ??
                       pm.AddPlayerInfo(_demoPlayerRoleId, new PlayerInfo(_demoPlayerRoleId, _demoPlayerGSId));
            info.CopyFrom(playerInfo);
            SetPlayerInfo(info);

            //模型展示时 如果是show全部装备  需要自己解析当前装备好的时装并展现
            if (info.showFashionAll)
            {
                BattleFSMUtility.equipPlayerFashion(this, info.equippedFashionIds, info.showFashionLocations);
            }

            RebuildCharacterData();

            Vector3 pos = Vector3.zero, rot = Vector3.zero;
            int gender = Gender == GenderType.BOY ? (int) Career : -(int) Career;
            DemoRoomUtility.RefreshRoom(roomIndex, gender, ref pos, ref rot);
            SetPosition(pos);
            SetEulerAngles(rot);
        }

        /// <summary>
        /// Indices of zero or below are ignored, so the -1 from a failed OnShow makes this a no-op.
        /// </summary>
        public void OnHide(int roomIndex)
        {
            if (roomIndex <= 0)
            {
                return;
            }

            ModelVisible = false;

            // Dropping the info means the mirroring handlers below find null and do nothing if an
            // event arrives in between.
            SetPlayerInfo(null);
            SetPosition(_infinityPosition);
            SetEulerAngles(Vector3.zero);

            // God stone handlers are removed before _RemoveEquipChanged clears _srcPlayerInfo,
            // because their removal reads that field.
            _RemoveGodStoneEvent();
            _RemoveEquipChanged();

            DemoRoomUtility.CloseRoom(roomIndex);
        }

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
        }

        /// <summary>
        /// An empty string falls back to the run stand action. Any other value, null included, is
        /// stored as given. The flag tells outside code that the stand action changed.
        /// </summary>
        public void SetBagStandAction(string action)
        {
            if (action == "")
            {
                action = ActionNameDefine.RunStandAction;
            }

            GetCharacterData().StandAction = action;
            _needChangeStandAction = true;
        }

        public void OnDrag(Vector2 delta)
        {
            Vector3 angles = GetEulerAngles();
            // Yaw turns against horizontal drag at 0.56 degrees per unit. For example, a drag of
            // 100 to the right lowers the y angle by 56.
            angles = new Vector3(angles.x, angles.y - delta.x * 0.56f, angles.z);
            SetEulerAngles(angles);
        }

        public bool NeedChangeStandAction
        {
            get { return _needChangeStandAction; }
            set { _needChangeStandAction = value; }
        }

        /// <summary>
        /// Mirrors one changed slot from the source onto the copy, then recomputes the bag stand
        /// action from the copy's weapon.
        /// </summary>
        private void _OnSrcPlayerEquipChanged(PlayerInfo sender, EquipLocation location)
        {
            var info = GetPlayerInfo();
            if (info != null)
            {
                info.ChangeEquip(location, sender.GetEquip(location));

                // The cast yields null when the weapon slot's item is not a WeaponItem, and -1 is
                // then passed as the weapon type.
                var weaponItem = info.GetEquip(EquipLocation.Weapon).GetEquipItem() as Client.Stock.WeaponItem;
                SetBagStandAction(Metadata.WeaponBagActionConfig.GetBagAction(weaponItem == null
                    ? -1
                    : weaponItem.GetWeaponType()));
            }
        }

        /// <summary>
        /// Copies the whole spell shelf from the source whenever its equipped spells change.
        /// </summary>
        private void _OnSrcPlayerSpellChanged(SpellShelf sender)
        {
            var playerInfo = GetPlayerInfo();
            if (playerInfo != null)
            {
                playerInfo.SpellShelf.CopyFrom(sender);
            }
        }

        private void _AddEquipChanged(PlayerInfo srcPlayerInfo)
        {
            if (!_equipChangedAdded)
            {
                _srcPlayerInfo = srcPlayerInfo;
                _srcPlayerInfo.OnEquipChanged += _OnSrcPlayerEquipChanged;
                _srcPlayerInfo.SpellShelf.onPlayerEquipSpellChanged += _OnSrcPlayerSpellChanged;
                _equipChangedAdded = true;
            }
        }

        private void _RemoveEquipChanged()
        {
            if (_equipChangedAdded)
            {
                _srcPlayerInfo.SpellShelf.onPlayerEquipSpellChanged -= _OnSrcPlayerSpellChanged;
                _srcPlayerInfo.OnEquipChanged -= _OnSrcPlayerEquipChanged;
                _srcPlayerInfo = null;
                _equipChangedAdded = false;
            }
        }

        /// <summary>
        /// Subscribes on the parameter. Removal relies on the same object having been stored in
        /// _srcPlayerInfo by _AddEquipChanged.
        /// </summary>
        private void _AddGodStoneEvent(PlayerInfo srcPlayerInfo)
        {
            if (!_godStoneEventAdded)
            {
                srcPlayerInfo.OnGodStonesFinishedSync += _OnSrcPlayerGodStonesFinishedSync;
                srcPlayerInfo.OnGodStoneChanged += _OnSrcPlayerGodStoneChanged;
                srcPlayerInfo.OnGodStoneSympathy += _OnSrcPlayerGodStoneSympathy;

                _godStoneEventAdded = true;
            }
        }

        private void _RemoveGodStoneEvent()
        {
            if (_godStoneEventAdded)
            {
                _srcPlayerInfo.OnGodStonesFinishedSync -= _OnSrcPlayerGodStonesFinishedSync;
                _srcPlayerInfo.OnGodStoneChanged -= _OnSrcPlayerGodStoneChanged;
                _srcPlayerInfo.OnGodStoneSympathy -= _OnSrcPlayerGodStoneSympathy;

                _godStoneEventAdded = false;
            }
        }

        /// <summary>
        /// The three god stone handlers re-raise the source's event on the copy, so listeners
        /// attached to the demo's info see the change.
        /// </summary>
        private void _OnSrcPlayerGodStonesFinishedSync()
        {
            var info = GetPlayerInfo();
            if (info != null)
            {
                info.FireEvent_OnGodStonesFinishedSync();
            }
        }

        private void _OnSrcPlayerGodStoneChanged(int godStoneId)
        {
            var info = GetPlayerInfo();
            if (info != null)
            {
                info.FireEvent_OnGodStoneChanged(godStoneId);
            }
        }

        private void _OnSrcPlayerGodStoneSympathy(int sympathyId)
        {
            var info = GetPlayerInfo();
            if (info != null)
            {
                info.FireEvent_OnGodStoneSympathy(sympathyId);
            }
        }

        /// <summary>
        /// OnHide turns the model off, so it is made visible again before the base rebuild runs.
        /// </summary>
        protected override void _RebuildCharacterData()
        {
            ModelVisible = true;
            base._RebuildCharacterData();
        }

        /// <summary>
        /// Replaces the base behaviour without calling it; the display model only syncs its layer
        /// to the physics layer.
        /// </summary>
        protected override void _TickHitWithOthers()
        {
            SyncLayerToPhysicsLayer();
        }

        /// <summary>
        /// Logs and returns false for null so the public entry points can bail out with -1 or no
        /// action.
        /// </summary>
        private bool _Check(Player player)
        {
            if (player == null)
            {
                global::Console.Error.WriteLine("modelshow error,player==null");
                return false;
            }

            return true;
        }

        private bool _Check(PlayerInfo playerInfo)
        {
            if (playerInfo == null)
            {
                global::Console.Error.WriteLine("modelshow error,playerInfo==null");
                return false;
            }

            return true;
        }
    }
}
