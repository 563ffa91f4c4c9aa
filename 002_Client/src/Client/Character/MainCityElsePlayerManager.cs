/*
 * Keeps a bounded set of other players' characters, with optional pet copies, shown in the main
 * city, guild and guild war scenes. Initialize sets camera cull distances, subscribes to pick and
 * setting events and, unless other players are hidden, sends a role request. Role lists arrive
 * through UpdateElsePlayer, which removes offline roles and queues new ones up to MaxPlayerCount.
 * Tick repeats the request on a 60-second counter and spawns one queued role per 1-second counter.
 * The player and pet dictionaries are keyed by role id, the queue is searched by role id, and
 * Clear undoes Initialize.
 */
using UnityEngine;
using System.Collections.Generic;

using Unique;
using Unique.StageUnits;
using Unique.Cameras;

using Client;
using Client.GameEvent;
using Client.GameFSM;
using Client.InGameFSM;
using Client.StageUnits;
using Client.BattleFSM;
using Client.UserConfig;

using Lua;
using LuaInterface;


using Metadata;



namespace Client.Character
{
    public class MainCityElsePlayerManager
    {
        /// <summary>
        /// Shared instance; MainCityElsePlayerUtility forwards role updates to it.
        /// </summary>
        public static readonly MainCityElsePlayerManager Instance = new MainCityElsePlayerManager();

        /// <summary>
        /// While true, each spawned player also gets a copy of its pet; see dupOtherRolePet.
        /// </summary>
        private bool _dupOtherRolePet = true;


        public MainCityElsePlayerManager()
        {
            // Counter intervals are in seconds and are fed deltaTime in Tick: 60 between role
            // requests, 1 between spawns.
            _updateTimer = new Counter(60.0f);
            _createTimer = new Counter(1.0f);
            _creatingRoles = new List<LuaRoleShowInfo>();
        }


        public void Initialize()
        {
            // Camera cull distances for the Player and Npc layers are set before anything is
            // spawned.
            _SetLayerCullDistances();
            GameEventManager.Instance.SubscribeEvent(GameEvents.OnPickObjectOnScreen, _OnPickObjectOnScreen);
            GameEventManager.Instance.SubscribeEvent(GameEvents.GameMiscSettingChanged, _OnGameMiscSettingChanged);
            // _enabled is the inverse of the HideElsePlayer setting; while it is false, no request
            // is sent.
            _enabled = !GameSettings.Instance.HideElsePlayer;
            if( _enabled )
            {
                _RequestElsePlayer ();
            }
        }

        public void Clear()
        {
            // Puts the Player and Npc layers back to cull distance 0, which Unity treats as using
            // the camera's far plane.
            _ClearLayerCullDistances();
            _DestroyAllPlayers();
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.OnPickObjectOnScreen, _OnPickObjectOnScreen);
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.GameMiscSettingChanged, _OnGameMiscSettingChanged);
            // After Clear, Tick does nothing and UpdateElsePlayer only removes offline roles until
            // Initialize runs again.
            _enabled = false;
        }


        /// <summary>
        /// Cap on spawned plus queued players, int.MaxValue until set. Assigning a different value
        /// trims any excess right away through _SetMaxPlayerCount.
        /// </summary>
        public int MaxPlayerCount
        {
            get { return _maxPlayerCount; }
            set
            {
                if (_maxPlayerCount != value)
                {
                    _SetMaxPlayerCount(value);
                }
            }
        }
        public void Tick(float deltaTime)
        {
            if (!_enabled)
            {
                return;
            }

            // When the 60-second counter fills, it is reset and a new role request is sent.
            // _OnGameMiscSettingChanged calls Exceed on this counter when players are shown again.
            if (this._updateTimer.Increase(deltaTime))
            {
                this._updateTimer.Reset();
                this._RequestElsePlayer ();
            }

            // At the cap, queued roles stay queued, but the periodic request above has still run.
            if (this._playerUnits.Count >= MaxPlayerCount)
            {
                return;
            }

            if (this._creatingRoles.Count > 0)
            {
                if (this._createTimer.Increase(deltaTime))
                {
                    this._createTimer.Reset();
                    // At most one role is spawned per 1-second interval, however many are queued.
                    this._CreatePlayer(this._creatingRoles.PopBackEx());
                }
            }
        }

        public void UpdateElsePlayer(List<long> offlineRids, List<LuaRoleShowInfo> roleShowInfoContainer)
        {
            // Offline roles are removed first, even when the manager is disabled or the scene is
            // not main city, guild or guild war.
            for (int i = 0; i < offlineRids.Count; i++)
            {
                _DestroyPlayer(offlineRids[i]);
            }

            if (!_enabled 
                || (Game.Instance.InGameSubStateType != InGameSubStateType.MainCity 
                && Game.Instance.InGameSubStateType != InGameSubStateType.Guild
                && Game.Instance.InGameSubStateType != InGameSubStateType.GuildWar))
            {
                return;
            }

            // 修整 creatingRoles 
            var showedPlayerCount = this._playerUnits.Count + this._creatingRoles.Count;
            // Only as many roles are queued as fit under the cap. For example, cap 10 with 6
            // spawned and 2 queued leaves room for 2, so only the first 2 of 5 incoming entries
            // are added. A role that already has a unit is reused by _CreatePlayer rather than
            // spawned twice.
            var showPlayerCount = Mathf.Min(MaxPlayerCount - showedPlayerCount, roleShowInfoContainer.Count);
            for (int i = 0; i < showPlayerCount; i++)
            {
                _creatingRoles.Add(roleShowInfoContainer[i]);
            }

        }

        private void _SetMaxPlayerCount(int count)
        {
            // Queued roles are removed first, from the back of the queue, and only then are live
            // players destroyed, in key order. For example, 4 live, 3 queued and a new cap of 2
            // gives 7-2=5 to remove: all 3 queued, then 2 live players.
            if (count < this._playerUnits.Count + this._creatingRoles.Count)
            {
                var playerCount = this._playerUnits.Count + this._creatingRoles.Count - count;
                var tempRolesToRemove = Mathf.Min(playerCount, this._creatingRoles.Count);
                this._creatingRoles.RemoveRange(this._creatingRoles.Count - tempRolesToRemove, tempRolesToRemove);
                playerCount -= tempRolesToRemove;
                // Keys are copied because _DestroyPlayer removes entries from this dictionary.
                var playerRids = new List<long>(this._playerUnits.Keys);
                playerCount = Mathf.Min(playerCount, playerRids.Count);
                for (int i = 0; i < playerCount; i++)
                {
                    _DestroyPlayer(playerRids[i]);
                }
            }
            _maxPlayerCount = count;
        }


        private void _RequestElsePlayer()
        {
            // Gathers the ids of every role already queued or spawned and sends them with the
            // request.
            var selfRid = new List<long>(this._creatingRoles.Count);
            foreach( var roleItem in this._creatingRoles)
            {
                selfRid.Add(roleItem.rid);
            }
            foreach( var key in this._playerUnits.Keys)
            {
                selfRid.Add(key);
            }

            if (Game.Instance.InGameSubStateType == InGameSubStateType.GuildWar)
            {
                var terrId = GuildWarStateUtility.Instance.GetCurTerritoryId();
                // In guild war, a request is sent only when the territory id is greater than 0 and
                // the guild war is active; otherwise this refresh sends nothing.
                if (terrId > 0 && GuildWarStateUtility.Instance.IsGuildWarActive())
                {
                    Game.Instance.NetSend.Send_GuildWarRefreshAIs(selfRid, terrId);
                }
            }
            else if (Game.Instance.InGameSubStateType == InGameSubStateType.Guild)
            {
                // The flag is true for the guild scene and false for every other scene.
                Game.Instance.NetSend.Send_GetOtherRoleInfos(selfRid, true);
            }
            else
            {
                Game.Instance.NetSend.Send_GetOtherRoleInfos(selfRid, false);
            }
        }

        private PlayerUnit _GetPlayerUnit(long rid)
        {
            return this._playerUnits.GetEx(rid, null);
        }

        private PetUnit _GetPetUnit(long rid)
        {
            return this._petUnits.GetEx(rid, null);
        }

        private void _CreatePlayer(LuaRoleShowInfo roleInfo)
        {
            // If a unit already exists for this rid, it is reused, and the display setup below is
            // applied to it again.
            PlayerUnit playerUnit = _GetPlayerUnit(roleInfo.rid);

            if (playerUnit == null)
            {
                // The spawn point is drawn from all stage birth points starting at index 0. The AI
                // list follows the current scene, and an empty list yields -1.
                var birthpoint = ElsePlayerBirthPointGenerator.GenerateBirthPoint(0);
                var ai = 0;
                if (Game.Instance.InGameSubStateType == InGameSubStateType.GuildWar)
                {
                    ai = ElsePlayerAIGenerator.GenerateGuildWarAI();
                }
                else if (Game.Instance.InGameSubStateType == InGameSubStateType.Guild)
                {
                    ai = ElsePlayerAIGenerator.GenerateGuildAI();
                }
                else
                {
                    ai = ElsePlayerAIGenerator.GenerateAI();
                }
                var characterID = BattleFSMUtility.luaInstantiatePlayer2(roleInfo, ai, birthpoint, Quaternion.identity, false);
                // Instantiation returns a character id, which is resolved back to its PlayerUnit
                // before being stored under the role id.
                playerUnit = ClientStageUnitManager.Instance.GetStageUnitByCharacterID(characterID) as PlayerUnit;
                this._playerUnits[roleInfo.rid] = playerUnit;

            }
            // Display-only setup: equipment effects are hidden, character data is rebuilt, the
            // unit is marked InvisibleFromAI, skill effects are refused and passive skills are
            // removed.
            Player player = playerUnit.ClientCharacter as Player;
            player.ShowEquipGfx(false);
            player.RebuildCharacterData(true);
            playerUnit.InvisibleFromAI = true;
            player.ReceiveSkillEffect = false;
            player.GetSkillProcessor().DestroyAllPassiveSkills();
            player.ReplaceShaderToWithOutXRay();


            // A pet is copied only while dupOtherRolePet is true.
            if(dupOtherRolePet)
            {
                _CreatePet(roleInfo);
            }
        }

        private void _CreatePet(LuaRoleShowInfo roleInfo)
        {
            // The pet is destroyed whenever the owner unit is missing or the role's petId has no
            // pet info, so a role without a current pet loses any earlier pet.
            PlayerUnit playerUnit = _GetPlayerUnit(roleInfo.rid);
            if (playerUnit == null)
            {
                _DestroyPet(roleInfo.rid);
                return;
            }

            var singlePetInfo = playerUnit.player.GetPlayerInfo().Pets.GetSinglePetInfo(roleInfo.petId);
            if(singlePetInfo == null)
            {
                _DestroyPet(roleInfo.rid);
                return;
            }

            var petUnit = _GetPetUnit(roleInfo.rid);
            if (petUnit == null)
            {
                // A new pet starts at its owner's world position and rotation, and masterID ties
                // it to the owner's character.
                var birthpoint = playerUnit.GetPosition(Space.World);
                var rotation = playerUnit.GetRotation(Space.World);


                var petUnitDescriptor = new PetUnitDescriptor();
                petUnitDescriptor.unitID = ClientStageUnitManager.GetNextPetID();
                petUnitDescriptor.position = birthpoint;
                petUnitDescriptor.rotation = rotation;
                petUnitDescriptor.masterID = playerUnit.player.GetCharacterData().ID;

                petUnit = ClientStageUnitManager.Instance.CreateStageUnit(petUnitDescriptor) as PetUnit;
                this._petUnits[roleInfo.rid] = petUnit;

            }
            petUnit.InvisibleFromAI = true;

            var pet = petUnit.ClientCharacter as Pet;
            if (pet != null)
            {
                pet.SetPetInfo(singlePetInfo, playerUnit.player, null);
                pet.ResetFSM(false);
                pet.RebuildCharacterData(true);
                pet.ReceiveSkillEffect = false;
                pet.GetSkillProcessor().DestroyAllPassiveSkills();
            }

            // Writes the pet's character id into slot 1 of the owner's pit and resets pet ids and
            // positions there, for new and reused pets alike.
            playerUnit.pit.SetCharacterId(1, petUnit.GetCharacter().ID);
            playerUnit.pit.ResetPetCharacterId();
            playerUnit.pit.ResetPetUnitsPosition();
        }

        private void _DestroyPlayer(long rid)
        {
            // Works for any rid: each of the three steps does nothing when the rid is absent.
            var playerUnit = _GetPlayerUnit(rid);
            if (playerUnit != null)
            {
                this._playerUnits.Remove(rid);
                GameStageUnitManager.Instance.DestroyStageUnit(playerUnit, null);
            }

            // The rid is also dropped from the queue, so a role that goes offline before spawning
            // is not created later.
            var index = _FindInRoleCreatingList(rid);
            if (index >= 0)
                this._creatingRoles.RemoveAt(index);

            // The pet is removed together with its owner.
            _DestroyPet(rid);
        }

        private void _DestroyPet(long rid)
        {
            var petUnit = _GetPetUnit(rid);
            if (petUnit != null)
            {
                this._petUnits.Remove(rid);
                GameStageUnitManager.Instance.DestroyStageUnit(petUnit, null);
            }
        }

        /// <summary>
        /// Linear search of the queue by rid; returns -1 when the rid is not found.
        /// </summary>
        private int _FindInRoleCreatingList(long rid)
        {
            for (int i = 0; i < this._creatingRoles.Count; i++)
            {
                if (this._creatingRoles[i].rid == rid)
                    return i;
            }
            return -1;
        }

        private void _OnPickObjectOnScreen(GameEventArgs args)
        {
            // Compares the picked GameObject's instance id with each spawned player's Unity object
            // and handles only the first match.
            var eventArgs = args as PickObjectOnScreenEvent;
            foreach (var item in this._playerUnits)
            {
                if(item.Value.ClientCharacter._UnityGameObject.GetInstanceID() == eventArgs.GameObjectInstanceID)
                {
                    _OnPickPlayerUnitOnScreen(item.Value);
                    break;
                }
            }
        }

        private void _DestroyAllPlayers()
        {
            // Destroys every player through a copy of the keys, then clears both collections,
            // which also empties the queue.
            var rids = new List<long>(this._playerUnits.Keys);
            foreach(var item in rids)
            {
                _DestroyPlayer(item);
            }
            this._playerUnits.Clear();
            this._creatingRoles.Clear();
        }

        private void _DestroyAllPet()
        {
            // Keys are collected first because _DestroyPet removes entries from the dictionary.
            var rids = new List<long>();
            foreach (var item in this._petUnits)
            {
                rids.Add(item.Key);
            }
            for(int i = 0; i < rids.Count; i++)
            {
                _DestroyPet(rids[i]);
            }
            this._petUnits.Clear();
        }




        /// <summary>
        /// Turning this off destroys every copied pet at once. Turning it on creates no pets for
        /// players already shown until _CreatePlayer runs for them again.
        /// </summary>
        public bool dupOtherRolePet
        {
            get
            {
                return _dupOtherRolePet;
            }
            set
            {
                this._dupOtherRolePet = value;
                if (!dupOtherRolePet)
                    _DestroyAllPet();
            }
        }



        private void _SetLayerCullDistances()
        {
            // Copies the camera's current per-layer cull distances into a new 32-entry array, one
            // entry per Unity layer, and overrides only Player and Npc. The array must be assigned
            // back to the camera to take effect.
            float[] distances = new float[32];
            float[] camer_distances = SmartCamera.Instance.GetCamera().layerCullDistances;
            // Buffer.BlockCopy counts bytes, hence Length * sizeof(float).
            System.Buffer.BlockCopy(camer_distances, 0, distances, 0, camer_distances.Length * sizeof(float));
            ClientConfig clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
            distances[LayerMask.NameToLayer("Player")] = clientConfig.playerCullDistance;
            distances[LayerMask.NameToLayer("Npc")] = clientConfig.npcCullDistance;
            SmartCamera.Instance.GetCamera().layerCullDistances = distances;
        }

        private void _ClearLayerCullDistances()
        {
            float[] distances = new float[32];
            float[] camer_distances = SmartCamera.Instance.GetCamera().layerCullDistances;
            System.Buffer.BlockCopy(camer_distances, 0, distances, 0, camer_distances.Length * sizeof(float));
            distances[LayerMask.NameToLayer("Player")] = 0.0f;
            distances[LayerMask.NameToLayer("Npc")] = 0.0f;
            SmartCamera.Instance.GetCamera().layerCullDistances = distances;
        }

        private void _OnGameMiscSettingChanged(GameEventArgs args)
        {
            var eventArgs = args as GameMiscSettingChangedEvent;
            if (eventArgs.SettingType == UserConfigs.GameMiscSettingsType.HideElsePlayer)
            {
                // Hiding destroys all spawned players and empties the queue. Showing again calls
                // Exceed on the update counter instead of sending a request directly.
                _enabled = !eventArgs.NewValue;
                if (!_enabled)
                {
                    _DestroyAllPlayers();
                }
                else
                {
                    _updateTimer.Exceed();
                }
            }
        }

        private void _OnPickPlayerUnitOnScreen(PlayerUnit picked)
        {
            // Click handling is handed to the Lua table MainCityMigrateExtendHandler; if the table
            // or a required function is missing, a warning is logged and handling ends.
            var gameLuaManager = LuaManager.Instance.GetLuaTable("MainCityMigrateExtendHandler");
            if (gameLuaManager == null)
            {
                Console.Warning.WriteLine("PlayerManager.ClickPlayer: can't get ExendHandler");
                return;
            }

            var checkFuncResult = gameLuaManager["CanPlayerEventHappen"] as LuaFunction;
            if (checkFuncResult == null)
            {
                Console.Warning.WriteLine("PlayerManager.ClickPlayer: can't get CanPlayerEventHappen");
                return;
            }

            // 首先对单次性断言
            var res = checkFuncResult.CallFunc("OnElsePlayerPickInMainScene").GetObject() as LuaTable;
            // A table whose Result equals true supplies its own ClickFunction. Any other answer,
            // including null, falls through to the distance-based check.
            if (res != null && res["Result"].Equals(true))
            {
                var func = res["ClickFunction"] as LuaFunction;

                if (func != null)
                {
                    // The guild id stays 0 when the picked character is not a Player.
                    int guildId = 0;
                    Player targetPlayer = picked.ClientCharacter as Player;
                    if (targetPlayer != null)
                    {
                        PlayerInfo playerInfo = targetPlayer.GetPlayerInfo();
                        guildId = playerInfo.GuildId;
                    }
                    // Lua receives the result table as its first argument, then the picked unit's
                    // ObjectData and the guild id.
                    func.CallAction(res, picked.ObjectData, guildId);
                }
            }
            else  // 再对非单次性
            {
                var checkDistFunc = gameLuaManager["CheckPlayerEventHappenByDist"] as LuaFunction;
                if (checkDistFunc == null)
                {
                    Console.Warning.WriteLine("PlayerManager.ClickPlayer: can't get CanPlayerEventHappen");
                    return;
                }
                // Uses the same event name with false as a second argument; here any non-null
                // table is enough, with no Result check.
                var checkDistRes = checkDistFunc.CallFunc("OnElsePlayerPickInMainScene", false).GetObject() as LuaTable;
                if (checkDistRes != null)
                {
                    var func = checkDistRes["ClickFunction"] as LuaFunction;

                    if (func != null)
                    {
                        int guildId = 0;
                        Player targetPlayer = picked.ClientCharacter as Player;
                        if (targetPlayer != null)
                        {
                            PlayerInfo playerInfo = targetPlayer.GetPlayerInfo();
                            guildId = playerInfo.GuildId;
                        }
                        func.CallAction(checkDistRes,
                                        picked.ObjectData, guildId
                                        );
                    }
                }
            }
        }

        private Counter _updateTimer;
        private Counter _createTimer;

        /// <summary>
        /// Effectively unlimited until MaxPlayerCount is assigned.
        /// </summary>
        private int _maxPlayerCount = int.MaxValue;

        private bool _enabled = false;

        /// <summary>
        /// Roles that have been received but not yet spawned; Tick takes them one at a time.
        /// </summary>
        private List<LuaRoleShowInfo> _creatingRoles;
        /// <summary>
        /// Spawned player units, keyed by role id; _petUnits uses the same keys.
        /// </summary>
        private readonly Dictionary<long, PlayerUnit> _playerUnits = new Dictionary<long, PlayerUnit>();
        private readonly Dictionary<long, PetUnit> _petUnits = new Dictionary<long, PetUnit>();
    }
}
