/*
 * Moves game data between the client and the server. Each Send_ method fills a LanraRel bean from
 * its arguments, or takes a bean the caller built, and passes it to
 * GameLanraRelManager.Instance.SendDirect. Each Handle_ method takes a server bean and writes its
 * fields into client singletons such as BagManager, PlayerInfoManager, PlayerPetsInfoManager,
 * AccountManager, GameStageManager and ChatManager; some then fire game events or call a Lua hook.
 * The bag, appearance, stage and pet version counters are recorded from sync messages, reported
 * back in Send_RoleLogin, and zeroed by ResetAllVersions before a logout is sent. Role list data
 * from both the role-show-info sync and the user-login reply goes through one shared path,
 * __SyncSelfRoleShowInfo.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;
using Client.Account;
using Client.Stages;
using Client.Character;
using Unique;
using LuaInterface;
using System.Diagnostics;
using Client.Stock;
using Client.InGameFSM;
using Client.GameEvent;
using LanraRel;
using Client.Chat;
using UnityEngine;
using Client.GameFSM;
using Client.UI;
using Client.UI.Controller;
using Metadata;
using Client.LuaDelegate;
using Unique.UIEngine;
using Client.BattleFSM;
using Lua;

namespace Client.Network
{
    /// <summary>
    /// 网络发送信息，通过GNet与服务器通信
    /// </summary>
    public class NetSender
    {
        /// <summary>
        /// Set by the constructor to the newest instance. The protected setter lets a subclass
        /// reassign it.
        /// </summary>
        public static NetSender Instance { get; protected set; }
        /// <summary>
        /// The assert only runs where System.Diagnostics.Debug is active, so in other builds a
        /// second construction replaces Instance without complaint. Bag, appearance and stage
        /// versions start at -1 here, while _petVersion keeps the int default of 0. Send_RoleLogin
        /// reports these values until a sync message overwrites them.
        /// </summary>
        public NetSender()
        {
            System.Diagnostics.Debug.Assert(NetSender.Instance == null);
            _appearanceVersion = -1;
            _bagVersion = -1;
            _stageVersion = -1;
            Instance = this;
        }

        /// <summary>
        /// Sends the requested action point value unchanged; any checking of the amount happens
        /// outside this method.
        /// </summary>
        public void Send_RequireAPRestore(int actionPoint)
        {
            RequireAPRestore par = RequireAPRestore.create();
            par.ap = actionPoint;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// Same pattern as Send_RequireAPRestore, carrying a fishing point value in the fp field.
        /// </summary>
        public void Send_RequireFPRestore(int fishingPoint)
        {
            RequireFPRestore par = RequireFPRestore.create();
            par.fp = fishingPoint;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        #region bag

        /// <summary>
        /// Version counters copied from the server's sync messages. They stay -1 from construction
        /// until the first sync arrives.
        /// </summary>
        private int _appearanceVersion;
        private int _bagVersion;
        public int AppearanceVersion { get { return _appearanceVersion; } }
        public int BagVersion { get { return _bagVersion; } }

        /// <summary>
        /// Full bag sync. The capacity is set first, then each item_positions[i] is paired with
        /// items[i] and applied with the third ChangeItem argument true, where the delta handler
        /// passes false. The loop count comes from item_positions, so items needs at least that
        /// many entries or the indexer throws. Slots not named in the message are not touched here.
        /// _bagVersion is recorded only after every item is applied.
        /// </summary>
        public void Handle_SyncRoleBag(SyncRoleBag arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.BagCapacity = arg.capacity;
            for (int i = 0, len = arg.item_positions.Count; i < len; i++)
            {
                int position = arg.item_positions[i];
                BagItem bitem = arg.items[i];
                bag.ChangeItem(position, bitem, true);
            }
            _bagVersion = arg.bagVersion;
        }

        /// <summary>
        /// Incremental bag update. Changed slots are applied before removals, so a position that
        /// appears in both lists ends up removed. For example, positions [3,5] with removed [5]
        /// updates slot 3 and then clears slot 5. This handler leaves _bagVersion unchanged.
        /// </summary>
        public void Handle_ChangedRoleBag(ChangedRoleBag arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();

            for (int i = 0, len = arg.item_positions.Count; i < len; i++)
            {
                int position = arg.item_positions[i];
                BagItem bitem = arg.items[i];
                bag.ChangeItem(position, bitem, false);
            }
            for (int i = 0, len = arg.removed.Count; i < len; i++)
            {
                int pos = arg.removed[i];
                bag.RemoveItem(pos);
            }
        }

        /// <summary>
        /// number defaults to 1 and param1 to 0, so a plain call uses one item from the given bag
        /// position.
        /// </summary>
        public void Send_RoleUseItem(int position, int number = 1, int param1 = 0)
        {
            RoleUseItem par = RoleUseItem.create();
            par.position = position;
            par.num = number;
            par.param1 = param1;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// If no host player info exists yet, the gold value is dropped without a log.
        /// </summary>
        public void Handle_SyncRoleGold(SyncRoleGold arg)
        {
            var hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                hostPlayerInfo.MoneyGold = arg.gold;
            }
        }

        public void Handle_SyncRoleRMB(SyncRoleRMB arg)
        {
            var hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
            }
        }

        /// <summary>
        /// The bean keeps a reference to the caller's list rather than its own copy of the
        /// positions.
        /// </summary>
        public void Send_SellItem(List<int> item_positions)
        {
            SellItem par = SellItem.create();
            par.item_positions = item_positions;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// Same shape as Send_SellItem, sending a SetItemChecked bean with the given bag positions.
        /// </summary>
        public void Send_SetItemChecked(List<int> item_positions)
        {
            SetItemChecked par = SetItemChecked.create();
            par.item_positions = item_positions;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// Full appearance sync for one role. A rid that differs from the selected role is only
        /// logged, and processing goes on with arg.rid, which is looked up through GetPlayerInfo
        /// rather than GetHostPlayerInfo. If no info exists for that rid, nothing is applied, the
        /// version stays unchanged and no event fires. Otherwise the steps run in this order: basic
        /// fields, equipment, skill cores, skill deploys, player spells, a rebuild of the live host
        /// player, the version, then the event and the Lua hook.
        /// </summary>
        public void Handle_SyncRoleAppearance(SyncRoleAppearance arg)
        {
            Role roleMgr = AccountManager.Instance.CurrentRole;
            if (roleMgr != null && roleMgr.SelectedRoleId != arg.rid)
            {
                Console.Error.WriteLine("SyncRoleAppearance rid error!");
            }
            PlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetPlayerInfo(arg.rid);
            if (hostPlayerInfo != null)
            {
                hostPlayerInfo.Career = (CareerType)arg.career;
                hostPlayerInfo.Gender = (GenderType)arg.gender;
                hostPlayerInfo.Level = arg.level;
                hostPlayerInfo.Name = arg.name;
                hostPlayerInfo.CombatPower = arg.combatPower;
                hostPlayerInfo.SkinStyle = arg.look;
                hostPlayerInfo.VipLevel = arg.vipLevel;

                // Equipment lists are parallel. Each position is cast to EquipLocation and paired
                // with the item at the same index, and locations not listed keep their current
                // equipment.
                List<int> equip_positions = arg.equip_positions;
                List<BagItem> equips = arg.equips;

                for (int i = 0; i < equip_positions.Count; ++i)
                {
                    EquipLocation loc = (EquipLocation)equip_positions[i];
                    hostPlayerInfo.ChangeEquip(loc, equips[i], true);
                }
                // The synthesizer is cleared before it is filled again, so any core not in this
                // message disappears. If the core lists are null or differ in length, the
                // synthesizer is left empty.
                hostPlayerInfo.SkillSynthesizer.Clear();
                List<int> skillIDs = arg.skillCoreId;
                List<int> skillLevels = arg.skillCoreLevel;
                if (skillIDs != null && skillLevels != null && skillIDs.Count == skillLevels.Count)
                    for (int i = 0; i < skillIDs.Count; i++)
                    {
                        hostPlayerInfo.SkillSynthesizer.SetSkillCore(skillIDs[i], skillLevels[i]);
                    }
                    
                // The current combine id is set even when the deploy block below is skipped.
                hostPlayerInfo.SkillSynthesizer.CurrentSkillCombineID = arg.usedIndex;
                
                List<int> deployIndexes = arg.skillDeployTotalIndexs;
                List<ClientSkillDeployTotal> deploys = arg.skillDeployTotals;
                // Deploys are processed only when both parallel lists exist, match in length and
                // are non-empty. Otherwise no slots are equipped or rebuilt, and the slot-unlock
                // attention is not raised.
                if (deployIndexes != null && deploys != null && deployIndexes.Count == deploys.Count && deploys.Count > 0)
                {
                    for (int i = 0; i < deploys.Count; ++i)
                    {
                        // Each deploy is flattened into alternating active and attachment core
                        // ids. For example, values (10,11) and (20,21) become [10,11,20,21], which
                        // is stored under that deploy's key in deployIndexes.
                        List<int> deployInfos = new List<int>();
                        ClientSkillDeployTotal deployTotal = deploys[i];
                        if (deployTotal != null && deployTotal.skillDeployValues != null)
                        {
                            int infoCount = deployTotal.skillDeployValues.Count;
                            if (infoCount > 0)
                            {
                                for (int j = 0; j < infoCount; ++j)
                                {
                                    var deployInfo = deployTotal.skillDeployValues[j];
                                    deployInfos.Add(deployInfo.activeSkillCoreId);
                                    deployInfos.Add(deployInfo.attachmentSkillCoreId);
                                }
                            }
                        }
                        hostPlayerInfo.SkillSynthesizer.SetSkillCoreCombine(deployIndexes[i], deployInfos.ToArray(), deployTotal.deployName);
                    }

                    // Finds the list position whose key equals usedIndex, and a later match
                    // overrides an earlier one. For example, keys [2,5,7] with usedIndex 5 give
                    // position 1. If no key matches, position 0 is used, so the first deploy is
                    // equipped.
                    int currentDeployIndex = 0;
                    
                    for (int j = 0; j < deployIndexes.Count; ++j)
                    {
                        if (deployIndexes[j] == arg.usedIndex)
                        {
                            currentDeployIndex = j;
                        }
                    }

                    // Deploy value i goes into slot 2i for the active core and slot 2i+1 for the
                    // attachment core, cast to SkillCoreSlotType. For example, i = 1 fills slots 2
                    // and 3. The role level from the message is passed with each equip.
                    var currentSkillDeployTotal = arg.skillDeployTotals[currentDeployIndex];
                    if (currentSkillDeployTotal != null && currentSkillDeployTotal.skillDeployValues != null)
                    {
                        var deployInfos = currentSkillDeployTotal.skillDeployValues;
                        if (deployInfos.Count > 0)
                        {
                            for (int i = 0; i < deployInfos.Count; ++i)
                            {
                                var deployInfo = deployInfos[i];
                                int slotIndex = i * 2;

                                SkillCoreSlotType activeCoreSlot = (SkillCoreSlotType)slotIndex;
                                SkillCoreSlotType attachmentCoreSlot = (SkillCoreSlotType)(slotIndex + 1);

                                hostPlayerInfo.SkillSynthesizer.EquipSkillCore(deployInfo.activeSkillCoreId, activeCoreSlot, arg.level);
                                hostPlayerInfo.SkillSynthesizer.EquipSkillCore(deployInfo.attachmentSkillCoreId, attachmentCoreSlot, arg.level);
                            }
                        }
                    }

                    // RebuildSlots runs once, after every core of the current deploy is equipped.
                    hostPlayerInfo.SkillSynthesizer.RebuildSlots();

                    SystemAttention.Instance.UnlockEquippedSkillSlotAttention();
                }
                // Player spells are equipped only when the message carries a non-empty list.
                // Otherwise the shelf keeps its previous equipment.
                if(arg.selfSkillDeploy != null && arg.selfSkillDeploy.Count > 0)
                    hostPlayerInfo.SpellShelf.EquipPlayerSpells(arg.selfSkillDeploy);


                // Pushes the updated info into the live host player and rebuilds its character
                // data. This is skipped when no host player is spawned.
                var hostPlayer = PlayerManager.Instance.GetHostPlayer();
                if (hostPlayer != null)
                {
                    hostPlayer.SetPlayerInfo(hostPlayerInfo);
                    hostPlayer.RebuildCharacterData();
                }

                // The appearance version is recorded after all appearance state has been applied.
                _appearanceVersion = arg.appearanceVersion;

                // After the equipment event, the Lua Global function's "get" result is used. If
                // that result is a table holding a function under "ED", the function is called
                // with the table and the tag "CG".
                GameEventManager.Instance.FireEvent(new HostPlayerChangeEquipmentEvent());
                var testFunc = LuaManager.Instance.GetLuaFunction("Global");
                LuaTable globalTable = testFunc.CallFunc("get").GetObject() as LuaTable;
                LuaFunction updateFunc;
                if (globalTable != null)
                {
                    updateFunc = globalTable["ED"] as LuaFunction;
                    if (updateFunc != null)
                    {
                        updateFunc.CallAction(globalTable, "CG");
                    }
                }

                // Logs the device identifier, a fixed "Android" platform string, the account
                // username, and the role's id, name, level and VIP level.
                Console.WriteLine("[ID_S2C_SyncRoleAppearance] installation={0},platform={1},useraccount={2},uid={3},uname={4},level={5},vip={6}",
                                  SystemInfo.deviceUniqueIdentifier,
                                  "Android", AccountManager.Instance.CurrentAccount.CurrentUsername,
                                  hostPlayerInfo.RoleID, hostPlayerInfo.Name, hostPlayerInfo.Level, hostPlayerInfo.VipLevel);
            }
        }

        /// <summary>
        /// Incremental equipment update for the host. Changes are applied before removals, so a
        /// location named in both lists ends up empty. The equipment event fires even when the host
        /// info is missing and only the error is logged.
        /// </summary>
        public void Handle_ChangedRoleEquip(ChangedRoleEquip arg)
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                List<int> equip_positions = arg.equip_positions;
                List<BagItem> equips = arg.equips;
                for (int i = 0; i < equip_positions.Count; ++i)
                {
                    EquipLocation loc = (EquipLocation)equip_positions[i];
                    hostPlayerInfo.ChangeEquip(loc, equips[i], true);
                }

                List<int> removedLocs = arg.removed;
                for (int i = 0; i < removedLocs.Count; ++i)
                {
                    EquipLocation rem = (EquipLocation)removedLocs[i];
                    hostPlayerInfo.RemoveEquip(rem);
                }
            }
            else
            {
                Console.Error.WriteLine("HostPlayerInfo Not Found.");
            }


            GameEventManager.Instance.FireEvent(new HostPlayerChangeEquipmentEvent());

            var testFunc = LuaManager.Instance.GetLuaFunction("Global");
            LuaTable globalTable = testFunc.CallFunc("get").GetObject() as LuaTable;
            LuaFunction updateFunc = globalTable["ED"] as LuaFunction;
            if (updateFunc != null)
            {
            }
        }

        /// <summary>
        /// The location is sent as its int value, and petGroupId goes in param1 with a default of
        /// 0.
        /// </summary>
        public void Send_TakeOffRoleEquip(EquipLocation location, int petGroupId = 0)
        {
            TakeOffRoleEquip par = TakeOffRoleEquip.create();
            par.pos = (int)location;
            par.param1 = petGroupId;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// The whole temp-bag item list from the message is handed to the player bag in one call.
        /// </summary>
        public void Handle_SyncTempBag(SyncTempBag arg)
        {
            var bag = BagManager.Instance.GetPlayerBag();
            bag.ChangeTempBagItems(arg.items);
        }

        /// <summary>
        /// The request carries no fields.
        /// </summary>
        public void Send_EnlargeBag()
        {
            EnlargeBag par = EnlargeBag.create();
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// Token balances arrive as parallel id and value lists. The whole message is ignored if
        /// either list is null, the lengths differ, or there is no host info. Each id is cast to
        /// MoneyType and routed to the matching property. For example, ids [Gold, Diamond] with
        /// values [500, 30] set MoneyGold to 500 and BoughtDiamond to 30.
        /// </summary>
        public void Handle_SyncRoleTokenMoney(SyncRoleTokenMoney arg)
        {
            List<int> tokenIds = arg.tokenIds;
            List<long> tokenValues = arg.tokenValues;
            if (tokenIds != null && tokenValues != null && tokenIds.Count == tokenValues.Count)
            {
                HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
                if (hostPlayerInfo != null)
                {
                    for (int i = 0; i < tokenIds.Count; ++i)
                    {
                        long value = tokenValues[i];
                        // Ids with no case below fall through without effect. Diamond and
                        // FreeDiamond write to separate properties.
                        switch ((MoneyType)tokenIds[i])
                        {
                            case MoneyType.Gold:
                                hostPlayerInfo.MoneyGold = value;
                                break;
                            case MoneyType.Diamond:
                                hostPlayerInfo.BoughtDiamond = value;
                                break;
                            case MoneyType.ArenaBadge:
                                hostPlayerInfo.ArenaBadge = value;
                                break;
                            case MoneyType.FreeDiamond:
                                hostPlayerInfo.FreeDiamond = value;
                                break;
                            case MoneyType.GuildHonor:
                                hostPlayerInfo.GuildHonor = value;
                                break;
                            case MoneyType.Arsenal:
                                hostPlayerInfo.Arsenal = value;
                                break;
                            case MoneyType.EquipMerge:
                                hostPlayerInfo.EquipMerge = value;
                                break;
                            case MoneyType.Ash:
                                hostPlayerInfo.Ash = value;
                                break;
                            case MoneyType.IceRuneParticle:
                                hostPlayerInfo.IceRuneParticle = value;
                                break;
                            case MoneyType.FireRuneParticle:
                                hostPlayerInfo.FireRuneParticle = value;
                                break;
                            case MoneyType.ThunderRuneParticle:
                                hostPlayerInfo.ThunderRuneParticle = value;
                                break;
                            case MoneyType.FashionEssense:
                                hostPlayerInfo.FashionEssense = value;
                                break;
                            case MoneyType.EquipEnhanceLevelUpMaterial:
                                hostPlayerInfo.EquipEnhanceLevelUpMaterial = value;
                                break;
                            case MoneyType.EquipEnhanceGradeUpMaterial:
                                hostPlayerInfo.EquipEnhanceGradeUpMaterial = value;
                                break;
                            case MoneyType.EquipEnhanceSelectSkillMaterial:
                                hostPlayerInfo.EquipEnhanceSelectSkillMaterial = value;
                                break;
                            case MoneyType.SpellExp:
                                hostPlayerInfo.SpellExp = value;
                                break;
                            case MoneyType.MapExp:
                                hostPlayerInfo.MapExp = value;
                                break;
                            case MoneyType.TaskPoint:
                                hostPlayerInfo.TaskPoint = value;
                                break;
                            case MoneyType.LadderHonor:
                                hostPlayerInfo.LadderHonor = value;
                                break;
                            case MoneyType.CommonSpellPiece:
                                hostPlayerInfo.CommonSpellPiece = value;
                                break;
                            case MoneyType.CommonPetPiece:
                                hostPlayerInfo.CommonPetPiece = value;
                                break;
                            case MoneyType.GoldEquipPiece:
                                hostPlayerInfo.GoldEquipPiece = value;
                                break;
                            case MoneyType.OrangeEquipPiece:
                                hostPlayerInfo.OrangeEquipPiece = value;
                                break;
                            case MoneyType.PetReputation:
                                hostPlayerInfo.PetReputation = value;
                                break;
                            case MoneyType.ArenaPresentTimes:
                                hostPlayerInfo.ArenaPresentTimes = value;
                                break;
                            case MoneyType.ChampionBadge:
                                hostPlayerInfo.ChampionBadge = value;
                                break;
                            case MoneyType.GoldEquipPiece2:
                                hostPlayerInfo.GoldEquipPiece2 = value;
                                break;
                            case MoneyType.OrangeEquipPiece2:
                                hostPlayerInfo.OrangeEquipPiece2 = value;
                                break;
                            case MoneyType.OriginalEmbers:
                                hostPlayerInfo.OriginalEmbers = value;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites the host's combat power when host info exists; otherwise the value is
        /// dropped.
        /// </summary>
        public void Handle_SyncRoleCombatPower(SyncRoleCombatPower arg)
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                hostPlayerInfo.CombatPower = arg.combatPower;
            }
        }

        /// <summary>
        /// Boolean flags go over the wire as 1 or 0. The food positions are appended into the
        /// bean's own list, and costDust is sent as given.
        /// </summary>
        public void Send_EquipFuse(int position, bool isEquiped, List<int> foods, long costDust)
        {
            EquipMerge par = EquipMerge.create();
            par.pos = position;
            par.isEquiped = isEquiped ? 1 : 0;
            par.foods.AddRange(foods);
            par.costDust = costDust;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// Uses the same EquipMerge bean as Send_EquipFuse but sets only the position and the
        /// equipped flag. foods and costDust keep whatever EquipMerge.create() gave them.
        /// </summary>
        public void Send_EquipRefine(int position, bool isEquiped)
        {
            EquipMerge par = EquipMerge.create();
            par.pos = position;
            par.isEquiped = isEquiped ? 1 : 0;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        public void Handle_EquipMergeRe(EquipMergeRe arg)
        {
        }

        /// <summary>
        /// The equipped flag becomes 1 or 0, and the gem list is assigned by reference.
        /// </summary>
        public void Send_EquipFillIn(int pos, bool isEquiped, List<int> gems)
        {
            EquipFillIn par = EquipFillIn.create();
            par.pos = pos;
            par.isEquiped = isEquiped ? 1 : 0;
            par.gems = gems;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        public void Handle_EquipFillInRe(EquipFillInRe arg)
        {
        }

        /// <summary>
        /// type is sent unchanged, and both flags become 1 or 0.
        /// </summary>
        public void Send_EquipNewEnchant(int type, bool isFree, int pos, bool isEquiped)
        {
            EquipNewEnchant par = EquipNewEnchant.create();
            par.type = type;
            par.isFree = isFree ? 1 : 0;
            par.pos = pos;
            par.isEquiped = isEquiped ? 1 : 0;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        public void Handle_EquipNewEnchantRe(EquipNewEnchantRe arg)
        {
        }

        /// <summary>
        /// Both flags go over the wire as 1 or 0.
        /// </summary>
        public void Send_EquipNewEnchantSave(int pos, bool isEquiped, bool isSave)
        {
            EquipNewEnchantSave par = EquipNewEnchantSave.create();
            par.pos = pos;
            par.isEquiped = isEquiped ? 1 : 0;
            par.isSave = isSave ? 1 : 0;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        public void Hangle_EquipNewEnchantSaveRe(EquipNewEnchantSaveRe arg)
        {
        }

        /// <summary>
        /// Each of the two items is given as a pair: an equipped flag (1 or 0) and a position.
        /// </summary>
        public void Send_EquipInherit(bool targetIsEquiped, int targetPos, bool foodIsEquiped, int foodPos)
        {
            EquipInherit par = EquipInherit.create();
            par.targetIsEquiped = targetIsEquiped ? 1 : 0;
            par.targetPos = targetPos;
            par.foodIsEquiped = foodIsEquiped ? 1 : 0;
            par.foodPos = foodPos;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        public void Handle_EquipInheritRe(EquipInheritRe arg)
        {
        }

        /// <summary>
        /// count defaults to 1. The input position list is assigned by reference.
        /// </summary>
        public void Send_ItemRecipe(int recipeId, List<int> inputPos, int count = 1)
        {
            ItemRecipe par = ItemRecipe.create();
            par.recipeId = recipeId;
            par.inputPos = inputPos;
            par.count = count;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        public void Handle_ItemRecipeRe(ItemRecipeRe arg)
        {
        }

        /// <summary>
        /// The request carries no fields.
        /// </summary>
        public void Send_GetRecipeIds()
        {
            GetRecipeIds par = GetRecipeIds.create();
            GameLanraRelManager.Instance.SendDirect(par);
        }

        public void Handle_GetRecipeIdsRe(GetRecipeIdsRe arg)
        {
        }
        #endregion

        #region 聊天
        /// <summary>
        /// The message id is sent as 0 and the recipient id list is passed by reference. Only a
        /// non-empty voiceUrl adds a parameter: a ChatVoiceUrl holding the URL and length is
        /// marshaled into an OctetsStream, wrapped in Octets, and attached with paramType 7. With
        /// no URL, voiceLength is not sent.
        /// </summary>
        public void Send_ChatMessage(int channel, List<long> rids, string msg, string voiceUrl = "", float voiceLength = 0f)
        {
            ChatSendMessage par = ChatSendMessage.create();
            par.channel = channel;
            par.rids = rids;
            LanraRel.Bean.ChatMessage message = LanraRel.Bean.ChatMessage.create();
            message.text = msg;
            message.messageId = 0;
            if (!string.IsNullOrEmpty(voiceUrl))
            {
                ChatMessageParam voiceParam = new ChatMessageParam();
                voiceParam.paramType = 7;
                ChatVoiceUrl voice = new ChatVoiceUrl(voiceUrl, voiceLength);
                OctetsStream stream = new OctetsStream();
                stream = voice.marshal(stream);
                voiceParam.paramContent = new Octets(stream);
                message.parms.Add(voiceParam);
            }
            par.message = message;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// The reply bean is passed whole to ChatManager, which handles adding the message.
        /// </summary>
        public void Handle_ChatMessageRe(ChatSendMessageRe arg)
        {
            ChatManager.Instance.AddChatMessage(arg);
        }

        /// <summary>
        /// The history reply is passed whole to ChatManager.
        /// </summary>
        public void Handle_ChatGetHistoryRe(ChatGetHistoryRe arg)
        {
            ChatManager.Instance.AddChatHistoryMessage(arg);
        }

        /// <summary>
        /// A ret of 0 is treated as a failed send and passed on; any other ret is ignored here.
        /// </summary>
        public void Handle_ChatMessageAck(ChatSendMessageAck arg)
        {
            if (arg.ret == 0)
            {
                ChatManager.Instance.HandleSendMessageFailed(arg);
            }
        }
        #endregion

        public void Send_KeepAlive()
        {
        }

        /// <summary>
        /// When the current battle type equals 300, that same number is sent as the stage id;
        /// otherwise the current stage id from ClientStageManager is used. The stage id is written
        /// into GameStageManager's shared FightDetails object, which is then sent itself.
        /// </summary>
        public void Send_FightTotalDetails()
        {
            int stageId = 0;
            int battleType = Game.Instance.CurrentBattleType;
            if (battleType == 300)
            {
                stageId = 300;
            }
            else
            {
                stageId = ClientStageManager.Instance.CurrentStageID;
            }
            FightTotalDetails details = GameStageManager.Instance.FightDetails;
            details.hostPlayerFight.stageId = stageId;
            GameLanraRelManager.Instance.SendDirect(details);
        }

        /// <summary>
        /// The ids are appended into the bean's own list. isGuild becomes 1 or 0.
        /// </summary>
        public void Send_GetOtherRoleInfos(IEnumerable<long> otherRoleIDs, bool isGuild = false)
        {
            GetOtherRoleInfos par = GetOtherRoleInfos.create();
            par.otherRid.AddRange(otherRoleIDs);
            par.isGuild = isGuild ? 1 : 0;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// The ids are appended into oldRids, and the territory id goes alongside them.
        /// </summary>
        public void Send_GuildWarRefreshAIs(IEnumerable<long> otherRoleIDs, int territoryId)
        {
            GuildWarRefreshAIs par = GuildWarRefreshAIs.create();
            par.oldRids.AddRange(otherRoleIDs);
            par.territoryId = territoryId;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        #region 宠物
        /// <summary>
        /// Pet version counter reported by Send_RoleLogin. Unlike the other three counters it is
        /// not set in the constructor, so it starts at 0.
        /// </summary>
        private int _petVersion;
        public int PetVersion { get { return _petVersion; } }

        /// <summary>
        /// Returns early in the OutsideMainCity sub-state, leaving both pet data and _petVersion
        /// untouched. Otherwise the sync goes to the host pets info, and pet spells are equipped
        /// through the hostPlayerInfo property when the list is non-empty. The version is recorded
        /// even when the pets info is missing and only logged.
        /// </summary>
        public void Handle_SyncPetInfo(SyncPetInfo arg)
        {
            if (Game.Instance.InGameSubStateType == InGameSubStateType.OutsideMainCity)
            {
                return;
            }
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
            if (petsInfo != null)
            {
                petsInfo.SetSyncPetInfo(arg);
                List<int> petSpells = arg.petSpells;
                if (petSpells != null && petSpells.Count > 0)
                {
                    hostPlayerInfo.SpellShelf.EquipPetSpells(petSpells);
                }
            }
            else
            {
                Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
            }
            _petVersion = arg.petVersion;
        }

        /// <summary>
        /// The caller builds the bean, which is sent as is. The other pet Send_ methods that take a
        /// bean follow the same pattern.
        /// </summary>
        public void Send_ChangePet(ChangePet bean)
        {
            GameLanraRelManager.Instance.SendDirect(bean);
        }

        /// <summary>
        /// Same pattern as the pet reply handlers that follow: apply the reply to the host pets
        /// info when present, otherwise log. In both cases the version comes from the reply.
        /// </summary>
        public void Handle_ChangePetRe(ChangePetRe arg)
        {
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
            if (petsInfo != null)
            {
                petsInfo.SetChangePetRe(arg);
            }
            else
            {
                Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
            }
            _petVersion = arg.petVersion;
        }

        /// <summary>
        /// Applies the pet equipment reply when pets info exists, logs otherwise, and records the
        /// reply's version in both cases.
        /// </summary>
        public void Handle_ChangePetEquipRe(ChangePetEquipRe arg)
        {
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
            if (petsInfo != null)
            {
                petsInfo.SetChangePetEquipRe(arg);
            }
            else
            {
                Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
            }
            _petVersion = arg.petVersion;
        }

        /// <summary>
        /// Same apply-or-log pattern; the reply's pet version is recorded either way.
        /// </summary>
        public void Handle_EatFishRe(EatFishRe arg)
        {
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
            if (petsInfo != null)
            {
                petsInfo.SetEatFishRe(arg);
            }
            else
            {
                Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
            }
            _petVersion = arg.petVersion;
        }

        /// <summary>
        /// Pet experience sync, with the same apply-or-log rule and an unconditional version
        /// update.
        /// </summary>
        public void Handle_SyncRolePetExp(SyncRolePetExp arg)
        {
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
            if (petsInfo != null)
            {
                petsInfo.SetSyncRolePetExp(arg);
            }
            else
            {
                Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
            }
            _petVersion = arg.petVersion;
        }

        public void Send_UpgradeStar(UpgradeStar bean)
        {
            GameLanraRelManager.Instance.SendDirect(bean);
        }

        /// <summary>
        /// Star upgrade reply, applied when pets info exists. The version comes from the reply
        /// regardless.
        /// </summary>
        public void Handle_UpgradeStarRe(UpgradeStarRe arg)
        {
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
            if (petsInfo != null)
            {
                petsInfo.SetUpgradeStarRe(arg);
            }
            else
            {
                Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
            }
            _petVersion = arg.petVersion;
        }

        public void Send_UpgradeGradation(UpgradeGradation bean)
        {
            GameLanraRelManager.Instance.SendDirect(bean);
        }

        /// <summary>
        /// Gradation upgrade reply, also reused by Handle_PetOneKeyUpgradeRe through the reply
        /// nested in that message.
        /// </summary>
        public void Handle_UpgradeGradationRe(UpgradeGradationRe arg)
        {
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
            if (petsInfo != null)
            {
                petsInfo.SetUpgradeGradationRe(arg);
            }
            else
            {
                Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
            }
            _petVersion = arg.petVersion;
        }

        public void Send_UseAllPieces(UseAllPieces bean)
        {
            GameLanraRelManager.Instance.SendDirect(bean);
        }

        /// <summary>
        /// Piece use reply, with the same apply-or-log rule and version update.
        /// </summary>
        public void Handle_UsePieceRe(UsePieceRe arg)
        {
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
            if (petsInfo != null)
            {
                petsInfo.SetUsePieceRe(arg);
            }
            else
            {
                Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
            }
            _petVersion = arg.petVersion;
        }

        /// <summary>
        /// Pet combat power sync, with the same apply-or-log rule and version update.
        /// </summary>
        public void Handle_SyncRolePetCombatPower(SyncRolePetCombatPower arg)
        {
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
            if (petsInfo != null)
            {
                petsInfo.SetSyncRolePetCombatPower(arg);
            }
            else
            {
                Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
            }
            _petVersion = arg.petVersion;
        }

        public void Send_PetPieceShopBuy(PetPieceShopBuy bean)
        {
            GameLanraRelManager.Instance.SendDirect(bean);
        }

        public void Send_PetOneKeyUpgrade(PetOneKeyUpgrade bean)
        {
            GameLanraRelManager.Instance.SendDirect(bean);
        }

        /// <summary>
        /// Only ret 1 counts as success, and the nested upgradeGradationRe is then applied as a
        /// normal gradation reply. Any other ret logs errorReason. The version is read from the
        /// nested reply in both cases, so upgradeGradationRe must be present even when the upgrade
        /// fails.
        /// </summary>
        public void Handle_PetOneKeyUpgradeRe(PetOneKeyUpgradeRe arg)
        {
            if (arg.ret == 1)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
                if (petsInfo != null)
                {
                    petsInfo.SetUpgradeGradationRe(arg.upgradeGradationRe);
                }
                else
                {
                    Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
                }
            }
            else
            {
                Console.Error.WriteLine("PetOneKeyUpgrade failed: " + arg.errorReason);
            }
            _petVersion = arg.upgradeGradationRe.petVersion;
        }

        public void Send_DecomposePet(DecomposePet bean)
        {
            GameLanraRelManager.Instance.SendDirect(bean);
        }

        /// <summary>
        /// ret 1 applies the reply. The codes -21 and -22 each get their own log line, and any
        /// other value is logged with the raw code. This handler does not touch _petVersion.
        /// </summary>
        public void Handle_DecomposePetRe(DecomposePetRe arg)
        {
            if (arg.ret == 1)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
                if (petsInfo != null)
                {
                    petsInfo.SetDecomposePetRe(arg);
                }
                else
                {
                    Console.Error.WriteLine("HostPlayerPetsInfo Not Found.");
                }
            }
            else if (arg.ret == -21)
            {
                Console.Error.WriteLine("Pet operation failed, error -21.");
            }
            else if (arg.ret == -22)
            {
                Console.Error.WriteLine("Pet operation failed, error -22.");
            }
            else
            {
                Console.Error.WriteLine("DecomposePet failed: " + arg.ret);
            }
        }

        public void Send_ReBirthPet(ReBirthPet bean)
        {
            GameLanraRelManager.Instance.SendDirect(bean);
        }

        /// <summary>
        /// ret 1 applies the reply only when pets info exists, and a missing pets info is not
        /// logged. -21 and all other codes are only logged, and _petVersion is not updated.
        /// </summary>
        public void Handle_ReBirthPetRe(ReBirthPetRe arg)
        {
            if (arg.ret == 1)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
                if (petsInfo != null)
                {
                    petsInfo.SetReBirthPetRe(arg);
                }
            }
            else if (arg.ret == -21)
            {
                Console.Error.WriteLine("Pet operation failed, error -21.");
            }
            else
            {
                Console.Error.WriteLine("ReBirthPet failed: " + arg.ret);
            }
        }

        /// <summary>
        /// The bless and spirit handlers share this rule: ret 1 applies the reply to pets info if
        /// present, ret 0 shows the server's errorMsg to the player through MessageHint, and any
        /// other code is only logged.
        /// </summary>
        public void Handle_PetActiveBlessRe(PetActiveBlessRe arg)
        {
            if (arg.ret == 1)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
                if (petsInfo != null)
                {
                    petsInfo.SetPetActiveBlessRe(arg);
                }
            }
            else if (arg.ret == 0)
            {
                MessageHint.Show(arg.errorMsg);
            }
            else
            {
                Console.Error.WriteLine("PetActiveBless failed: " + arg.ret);
            }
        }

        /// <summary>
        /// Same three-way ret handling as Handle_PetActiveBlessRe.
        /// </summary>
        public void Handle_PetUpBlessRe(PetUpBlessRe arg)
        {
            if (arg.ret == 1)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
                if (petsInfo != null)
                {
                    petsInfo.SetPetUpBlessRe(arg);
                }
            }
            else if (arg.ret == 0)
            {
                MessageHint.Show(arg.errorMsg);
            }
            else
            {
                Console.Error.WriteLine("PetUpBless failed: " + arg.ret);
            }
        }

        /// <summary>
        /// Same three-way ret handling: apply on 1, show errorMsg on 0, log otherwise.
        /// </summary>
        public void Handle_PetActiveSpiritRe(PetActiveSpiritRe arg)
        {
            if (arg.ret == 1)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
                if (petsInfo != null)
                {
                    petsInfo.SetPetActiveSpiritRe(arg);
                }
            }
            else if (arg.ret == 0)
            {
                MessageHint.Show(arg.errorMsg);
            }
            else
            {
                Console.Error.WriteLine("PetActiveSpirit failed: " + arg.ret);
            }
        }

        /// <summary>
        /// Same three-way ret handling as the other spirit handlers.
        /// </summary>
        public void Handle_PetUpSpiritRe(PetUpSpiritRe arg)
        {
            if (arg.ret == 1)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
                if (petsInfo != null)
                {
                    petsInfo.SetPetUpSpiritRe(arg);
                }
            }
            else if (arg.ret == 0)
            {
                MessageHint.Show(arg.errorMsg);
            }
            else
            {
                Console.Error.WriteLine("PetUpSpirit failed: " + arg.ret);
            }
        }

        /// <summary>
        /// Same three-way ret handling; a missing pets info on success is silently skipped.
        /// </summary>
        public void Handle_PetExchangeSpiritRe(PetExchangeSpiritRe arg)
        {
            if (arg.ret == 1)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
                if (petsInfo != null)
                {
                    petsInfo.SetPetExchangeSpiritRe(arg);
                }
            }
            else if (arg.ret == 0)
            {
                MessageHint.Show(arg.errorMsg);
            }
            else
            {
                Console.Error.WriteLine("PetExchangeSpirit failed: " + arg.ret);
            }
        }

        /// <summary>
        /// ret 1 applies the constellation clear to pets info when present. Every other code, 0
        /// included, is only logged.
        /// </summary>
        public void Handle_PetConstellationRe(PetConstellationClearRe arg)
        {
            if (arg.ret == 1)
            {
                HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.hostPetsInfo;
                if (petsInfo != null)
                {
                    petsInfo.SetPetConstellationClearRe(arg);
                }
            }
            else
            {
                Console.Error.WriteLine("PetExchangeSpirit failed: " + arg.ret);
            }
        }
        #endregion

        #region 选人界面相关
        /// <summary>
        /// Passes the role list into the shared path that Handle_UserLoginRe also uses.
        /// </summary>
        public void Handle_SyncSelfRoleShowInfo(SyncSelfRoleShowInfo arg)
        {
            __SyncSelfRoleShowInfo(arg.roleShowInfos);
        }

        public void Handle_SyncOtherRoleShowInfo(SyncOtherRoleShowInfo arg)
        {
        }

        /// <summary>
        /// A null list is logged, and the method returns before the change announcement. Null
        /// entries are logged with their index and skipped. Each remaining role gets or creates its
        /// HostPlayerInfo, then the basic, pet, equipment, fashion and spell steps run in that
        /// order, and the account's role record is updated. A single announcement follows the whole
        /// batch, and an empty list still announces.
        /// </summary>
        private void __SyncSelfRoleShowInfo(List<RoleShowInfo> roleShowInfos)
        {
            if (roleShowInfos == null)
            {
                Console.Error.WriteLine("Error__roleShowInfos==null!");
                return;
            }
            for (int i = 0; i < roleShowInfos.Count; ++i)
            {
                RoleShowInfo roleShowInfo = roleShowInfos[i];
                if (roleShowInfo == null)
                {
                    Console.Error.WriteLine("Error__roleShowInfos[]==null! index: " + i.ToString());
                    continue;
                }

                HostPlayerInfo hostPlayerInfo = __GetOrCreateHostPlayerInfo(roleShowInfo.rid, roleShowInfo.gsId);
                __SyncHostPlayerInfoBasic(hostPlayerInfo, roleShowInfo);
                __SyncHostPlayerInfoPet(hostPlayerInfo, roleShowInfo);
                __SyncHostPlayerInfoEquipment(hostPlayerInfo, roleShowInfo);
                __SyncHostPlayerInfoFashion(hostPlayerInfo, roleShowInfo);
                __SyncHostPlayerInfoSpell(hostPlayerInfo, roleShowInfo);
                __SetAccountRoleShowInfo(roleShowInfo);
            }
            AccountManager.Instance.CurrentRole.AnounceRoleInfosChanged();
        }

        /// <summary>
        /// GetPlayerInfo returns a PlayerInfo. When there is no entry, or the entry is not a
        /// HostPlayerInfo, a new HostPlayerInfo for this role and game server is built and added
        /// under roleId.
        /// </summary>
        private HostPlayerInfo __GetOrCreateHostPlayerInfo(long roleId, int gameServerId)
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetPlayerInfo(roleId) as HostPlayerInfo;
            if (hostPlayerInfo == null)
            {
                hostPlayerInfo = new HostPlayerInfo(roleId, gameServerId);
                PlayerInfoManager.Instance.AddPlayerInfo(roleId, hostPlayerInfo);
            }
            return hostPlayerInfo;
        }

        /// <summary>
        /// Copies only the display fields shown on role selection. VIP level and combat power are
        /// not set here.
        /// </summary>
        private void __SyncHostPlayerInfoBasic(HostPlayerInfo hostPlayerInfo, RoleShowInfo roleShowInfo)
        {
            hostPlayerInfo.Level = roleShowInfo.level;
            hostPlayerInfo.Career = (CareerType)roleShowInfo.career;
            hostPlayerInfo.Gender = (GenderType)roleShowInfo.gender;
            hostPlayerInfo.SkinStyle = roleShowInfo.look;
            hostPlayerInfo.Name = roleShowInfo.name;
            hostPlayerInfo.TitleId = roleShowInfo.equipedTitleId;
        }

        /// <summary>
        /// The role's Pets object is cast to HostPlayerPetsInfo, and only the shown pet id and fish
        /// id are passed on.
        /// </summary>
        private void __SyncHostPlayerInfoPet(HostPlayerInfo hostPlayerInfo, RoleShowInfo roleShowInfo)
        {
            HostPlayerPetsInfo hostPlayerPets = hostPlayerInfo.Pets as HostPlayerPetsInfo;
            hostPlayerPets.SetLoginShowInfo(roleShowInfo.petId, roleShowInfo.fishId);
        }

        /// <summary>
        /// Pairs each equip position with the item at the same index. Locations not listed keep
        /// their current equipment.
        /// </summary>
        private void __SyncHostPlayerInfoEquipment(HostPlayerInfo hostPlayerInfo, RoleShowInfo roleShowInfo)
        {
            List<int> equip_positions = roleShowInfo.equip_positions;
            List<BagItem> equips = roleShowInfo.equips;
            for (int i = 0; i < equip_positions.Count; ++i)
            {
                EquipLocation loc = (EquipLocation)equip_positions[i];
                hostPlayerInfo.ChangeEquip(loc, equips[i], true);
            }
        }

        /// <summary>
        /// Walks EquipLocation from Costume1 up to Costume4, and index i is the location minus
        /// Costume1. A costume is shown only if the global flag is on and its grid entry exists and
        /// is non-zero. A missing id entry counts as 0 and is skipped. For example, all-flag true,
        /// grids [1,0] and ids [501,502,0] give Costume1 shown 501, Costume2 hidden 502, and leave
        /// Costume3 and Costume4 untouched.
        /// </summary>
        private void __SyncHostPlayerInfoFashion(HostPlayerInfo hostPlayerInfo, RoleShowInfo roleShowInfo)
        {
            for (EquipLocation loc = EquipLocation.Costume1; loc <= EquipLocation.Costume4; ++loc)
            {
                int i = (int)loc - (int)EquipLocation.Costume1;
                bool isShow = roleShowInfo.isShowCostumeAll && (i < roleShowInfo.isShowCostumeGrids.Count) && roleShowInfo.isShowCostumeGrids[i] != 0;
                int equipedCostumeId = (i < roleShowInfo.equipedCostumeIds.Count) ? roleShowInfo.equipedCostumeIds[i] : 0;

                if (equipedCostumeId > 0)
                {
                    FashionDelegate.ReplaceFashion(hostPlayerInfo, (int)loc, isShow, equipedCostumeId);
                }
            }
        }

        /// <summary>
        /// Runs only when the role carries a non-empty spell id list and has a spell shelf, and the
        /// shelf is cleared first. Stars are used only when the star list matches the id count;
        /// otherwise every star is 1. When ClientConfig loads, only the id equal to
        /// wingsOfAngelSpellID is set; with no config, every id is set. If anything was set, the
        /// full id list is passed to EquipPlayerSpells.
        /// </summary>
        private void __SyncHostPlayerInfoSpell(HostPlayerInfo hostPlayerInfo, RoleShowInfo roleShowInfo)
        {
            var skillinfo = roleShowInfo.skillInfo;
			if( skillinfo != null && skillinfo.selfSpellsId != null && skillinfo.selfSpellsId.Count > 0 )
            {
                var canUse = hostPlayerInfo.SpellShelf;
                if (canUse != null)
                {
                    canUse.Clear();
                    // For example, ids [100,200] with stars [3] do not match, so both spells would
                    // be set with star 1.
                    var starNotNull = skillinfo.selfSpellsId.Count == (skillinfo.selfSpellsStar == null ? 0 : skillinfo.selfSpellsStar.Count);
                    ClientConfig cf = MetadataManager.Instance.GetConfig<ClientConfig>();
                    bool addedSpells = false;
                    for (int i = 0; i < skillinfo.selfSpellsId.Count; ++i)
                    {
                         int spellId = skillinfo.selfSpellsId[i];
                        if (cf != null && cf.wingsOfAngelSpellID != spellId) continue;
                        canUse.SetSpell(skillinfo.selfSpellsId[i], 1, starNotNull ? skillinfo.selfSpellsStar[i] : 1, false);
                        addedSpells = true;
                    }
                    if (addedSpells)
                    {
                        canUse.EquipPlayerSpells(skillinfo.selfSpellsId);
                    }
                }
            }
        }
        /// <summary>
        /// The record already held for this rid is checked by its name. An empty or null name means
        /// it is not a real record yet, so the incoming info is added under the rid. Otherwise the
        /// held record's assign is called with the incoming info.
        /// </summary>
        private void __SetAccountRoleShowInfo(RoleShowInfo roleShowInfo)
        {
            RoleShowInfo existedRoleShowInfo = AccountManager.Instance.CurrentRole.GetRoleInfo(roleShowInfo.rid);
            if (string.IsNullOrEmpty(existedRoleShowInfo.name))
            {
                AccountManager.Instance.CurrentRole.AddRoleInfo(roleShowInfo.rid, roleShowInfo);
            }
            else
            {
                existedRoleShowInfo.assign(ref roleShowInfo);
            }
        }
        #endregion

        #region 账号
        /// <summary>
        /// The request carries no fields.
        /// </summary>
        public void Send_GetRoleList()
        {
            GetRoleList getRoleList = GetRoleList.create();
            GameLanraRelManager.Instance.SendDirect(getRoleList);
        }

        public void Handle_RoleListRe(RoleListRe arg)
        {
        }

        /// <summary>
        /// The role creation info is sent by reference inside the CreateRole bean.
        /// </summary>
        public void Send_CreateRole(CreateRoleInfo roleinfo)
        {
            CreateRole par = CreateRole.create();
            par.roleinfo = roleinfo;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// retcode 0 passes the new role id and info to the role object. Any other code is mapped
        /// to CreateRoleServerReply when the enum defines that value; a code with no matching
        /// member falls back to ParameterError.
        /// </summary>
        public void Handle_CreateRoleRe(CreateRoleRe arg)
        {
            if (arg.retcode == 0)
            {
                AccountManager.Instance.CurrentRole.OnCreateRole(arg.roleid, arg.roleinfo);
            }
            else
            {
                CreateRoleServerReply csr = CreateRoleServerReply.ParameterError;
                if (Enum.IsDefined(typeof(CreateRoleServerReply), arg.retcode))
                {
                    csr = (CreateRoleServerReply)arg.retcode;
                }
                AccountManager.Instance.CurrentRole.OnCreateRoleFailure(csr);
            }
        }

        /// <summary>
        /// Reports the client's four cached version counters along with the role id: -1 for bag,
        /// appearance and stage before any sync this session, and 0 after ResetAllVersions.
        /// isReconnect becomes 1 or 0. A null device identifier is replaced by an empty string.
        /// </summary>
        public void Send_RoleLogin(long roleId, bool isReconnect)
        {
            RoleLogin roleLogin = RoleLogin.create();
            roleLogin.roleId = roleId;
            roleLogin.bagVersion = BagVersion;
            roleLogin.appearanceVersion = AppearanceVersion;
            roleLogin.stageVersion = StageVersion;
            roleLogin.petVersion = PetVersion;
            roleLogin.isReConnect = isReconnect ? 1 : 0;
            roleLogin.platform = Application.platform.ToString() ?? string.Empty;
            roleLogin.mac = SystemInfo.deviceUniqueIdentifier ?? string.Empty;

            GameLanraRelManager.Instance.SendDirect(roleLogin);
        }

        /// <summary>
        /// On retcode 0 the sync-complete flag is cleared, and Handle_ServerSyncComplete sets it
        /// back to true. The reply acts only if its role id is the selected role. When OnRoleLogin
        /// returns false, the game goes to the prologue battle if isPassPrologue is 0 and to the
        /// main city otherwise. retcode 1 is logged, and 4 or 5 return to account login unless that
        /// state is already active.
        /// </summary>
        public void Handle_RoleLoginRe(RoleLoginRe arg)
        {
            if (arg.retcode == 0)
            {
                LoadingMainCityStateUtility.Instance.ServerSyncCompleted = false;
                Role role = AccountManager.Instance.CurrentRole;
                if (role.SelectedRoleId == arg.roleId)
                {
                    bool leaveAccountLoginState = role.OnRoleLogin();
                    if (!leaveAccountLoginState)
                    {
                        if (arg.isPassPrologue == 0)
                        {
                            Game.Instance.SwitchToPrologueBattle();
                        }
                        else
                        {
                            Game.Instance.SwitchToMainCity();
                        }
                    }
                }
            }
            else if (arg.retcode == 1)
            {
                Console.Error.WriteLine("Role not builded nameless!");
            }
            else if (arg.retcode == 4 || arg.retcode == 5)
            {
                if (Game.Instance.GameFsm.CurrentStateType != Client.GameFSM.FSMStateType.AccountLogin)
                {
                    Game.Instance.SwitchToAccountLogin();
                }
            }

            // Every non-zero retcode, including ones with no branch above, is reported to the
            // reconnect task as a failure.
            if (arg.retcode != 0)
            {
				TaskManager.Instance.SendMessageEx(TaskType.ReconnectTask, MessageType.ReconnectFailed, null);
            }
        }

        /// <summary>
        /// The flag is set before the payment and SDK hooks run, and the reconnect task is told
        /// about completion last.
        /// </summary>
        public void Handle_ServerSyncComplete(SyncComplete arg)
        {
            LoadingMainCityStateUtility.Instance.ServerSyncCompleted = true;

            CompleteAppStoreIAPUncompletePay();
            SyncGameInfoWithRoleId();

            TaskManager.Instance.SendMessageEx(TaskType.ReconnectTask, MessageType.ReconnectSyncComplete, null);
        }

        /// <summary>
        /// Returns early if there is no account or role. The role and server ids become strings
        /// through concatenation, and the name is empty when there is no selected show info. Only
        /// Android forwards the values, to AndroidUtil; iPhone and all other platforms do nothing
        /// here.
        /// </summary>
        public void SyncGameInfoWithRoleId()
        {
            Client.Account.Account account = AccountManager.Instance.CurrentAccount;
            Role role = AccountManager.Instance.CurrentRole;
            if (account == null || role == null)
            {
                return;
            }

            string gameUserId = role.SelectedRoleId + string.Empty; ;
            string gameUserName = string.Empty;
            if (role.SelectedRoleShowInfo != null)
            {
                gameUserName = role.SelectedRoleShowInfo.name;
            }

            string gameAreaId = account.ServerId + string.Empty;
            string gameAreaName = account.CurrentServerName;

            if (os.isIPhonePlayer)
            {
                //appstore
            }
            else if (os.isAndroid)
            {
                //3th sdk
                AndroidUtil.SyncRoleAndServerInfo(gameUserId, gameUserName, gameAreaId, gameAreaName);
            }
        }

        private void CompleteAppStoreIAPUncompletePay()
        {
            if (os.isIPhonePlayer)
            {
            }
        }


        /// <summary>
        /// Zeroes every version counter, which differs from the -1 set by the constructor. The next
        /// Send_RoleLogin therefore reports 0 for each one.
        /// </summary>
        public void ResetAllVersions()
        {
            _appearanceVersion = 0;
            _bagVersion = 0;
            _petVersion = 0;
            _stageVersion = 0;
            _petVersion = 0;
        }

        /// <summary>
        /// The versions are reset before the logout is sent, so they stay zeroed even if the server
        /// refuses the logout.
        /// </summary>
        public void Send_RoleLogout(long roleId)
        {
            ResetAllVersions();

            RoleLogout roleLogout = RoleLogout.create();
            roleLogout.roleId = roleId;

            GameLanraRelManager.Instance.SendDirect(roleLogout);
        }

        /// <summary>
        /// retcode 0 tells the role object that the logout happened, 1 is logged, and other codes
        /// are ignored.
        /// </summary>
        public void Handle_RoleLogoutRe(RoleLogoutRe arg)
        {
            if (arg.retcode == 0)
            {
                AccountManager.Instance.CurrentRole.OnRoleLogout();
                Console.WriteLine("Role Logout.");
            }
            else if (arg.retcode == 1)
            {
                Console.Error.WriteLine("Cann't logout!");
            }
        }

        public void Send_GameTest()
        {
        }

        /// <summary>
        /// Gender and career go over the wire as plain ints; the reply is handled by
        /// Handle_GetRandomNameRe.
        /// </summary>
        public void Send_GetRandomName(int gender, int career)
        {
            GetRandomName getName = GetRandomName.create();
            getName.gender = gender;
            getName.career = career;
            GameLanraRelManager.Instance.SendDirect(getName);
        }

        /// <summary>
        /// Passes the server's name to the role object for the creation screen.
        /// </summary>
        public void Handle_GetRandomNameRe(GetRandomNameRe arg)
        {
            AccountManager.Instance.CurrentRole.OnGetRandomName(arg.name);
        }

        /// <summary>
        /// Sends only the role id; the outcome is handled by Handle_DeleteRoleRe.
        /// </summary>
        public void Send_DeleteRole(long roleId)
        {
            DeleteRole par = DeleteRole.create();
            par.roleId = roleId;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// The whole reply is passed to the role object, which handles success and failure.
        /// </summary>
        public void Handle_DeleteRoleRe(DeleteRoleRe arg)
        {
            AccountManager.Instance.CurrentRole.OnDeleteRole(arg);
        }

        /// <summary>
        /// The request carries no fields; the reply goes to Handle_GetSystemTimeRe.
        /// </summary>
        public void Send_GetSystemTime()
        {
            GetSystemTime getSystemTime = GetSystemTime.create();
            GameLanraRelManager.Instance.SendDirect(getSystemTime);
        }

        /// <summary>
        /// The same four server timing values go to GameSyncTimeManager one at a time and to
        /// GameTimeManager in one call.
        /// </summary>
        public void Handle_GetSystemTimeRe(GetSystemTimeRe arg)
        {
            GameSyncTimeManager.Instance.SyncServerDateTime(arg.time);
            GameSyncTimeManager.Instance.SyncServerZoneOffset(arg.offset);
            GameSyncTimeManager.Instance.SyncServerStartMS(arg.serverStartMS);
            GameSyncTimeManager.Instance.SyncStartServerMS(arg.startServerMS);
            GameTimeManager.Instance.SyncServerTime(arg.time, arg.offset, arg.serverStartMS, arg.startServerMS);
        }

        /// <summary>
        /// Reconnect is turned off first, then the game returns to account login, the connection
        /// manager is logged out if it exists, and the login task is notified. The box text starts
        /// from fixed defaults, which stay in place when the config is missing or the reason is not
        /// 1, 2 or 3. For example, reason 2 with config uses login_error_title, sorry_content2 and
        /// enter_text.
        /// </summary>
        public void Handle_KickRoleRe(KickRole arg)
        {
            ConnectUtility.CanReconnect = false;
            Game.Instance.SwitchToAccountLogin();

            GameLanraRelManager ggm = GameLanraRelManager.Instance;
            if (ggm != null)
            {
                ggm.ApplyLogout();
            }

            TaskManager.Instance.SendMessageEx(TaskType.AccountLoginTask, MessageType.KickRole, null);

            UILoginLocaleConfig cfg = MetadataManager.Instance.GetConfig<UILoginLocaleConfig>();
            string title = "exclamation";
            string content = "Unknown error occurred!";
            string buttonText = "Enter";
            if (cfg != null)
            {
                switch (arg.reason)
                {
                    case 1:
                        title = (string)cfg.login_error_title;
                        content = (string)cfg.sorry_content1;
                        buttonText = (string)cfg.enter_text;
                        break;
                    case 2:
                        title = (string)cfg.login_error_title;
                        content = (string)cfg.sorry_content2;
                        buttonText = (string)cfg.enter_text;
                        break;
                    case 3:
                        title = (string)cfg.login_error_title;
                        content = (string)cfg.sorry_content3;
                        buttonText = (string)cfg.enter_text;
                        break;
                }
            }

            // The signature string is passed to the box so its button callback can tell this kick
            // box apart from others.
            MessageBox.Show(title, content, buttonText, _onClickMessageBoxButton, "__kickRoleCallback__");
        }

        private void _onClickMessageBoxButton(UIMessageBoxButton OkOrCancel)
        {
            if (MessageBox.Signature == "__kickRoleCallback__")
            {
            }
        }
        #endregion

        #region 关卡

        /// <summary>
        /// Sets spell counts and stars on the host's spell shelf from parallel id and spell lists,
        /// and does nothing if the lists are null or differ in length. When isAll is set, any spell
        /// held locally but missing from the message is decomposed first. Host character data is
        /// rebuilt only when an equipped spell's star changed, and the Lua hook is then called with
        /// the tag "CF".
        /// </summary>
        public void Handle_SyncRoleSpellBook(SyncRoleSpellBook arg)
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                List<int> spellIds = arg.spellsId;
                List<LanraRel.Bean.Spell> spells = arg.spells;
                if (spellIds != null && spells != null && spellIds.Count == spells.Count)
                {
                    if (arg.isAll)
                    {
                        // Each incoming id zeroes its first match in the array from GetSpellIDs,
                        // and the positive entries left over are decomposed. For example, local
                        // [11,12,13] with message [12,14] decomposes 11 and 13, and 14 is added by
                        // the loop below.
                        int[] currentSpells = hostPlayerInfo.SpellShelf.GetSpellIDs();
                        for (int i = 0; i < spellIds.Count; ++i)
                        {
                            for (int j = 0; j < currentSpells.Length; ++j)
                            {
                                if (currentSpells[j] == spellIds[i])
                                {
                                    currentSpells[j] = 0;
                                    break;
                                }
                            }
                        }
                        for (int i = 0; i < currentSpells.Length; ++i)
                        {
                            if (currentSpells[i] > 0)
                            {
                                hostPlayerInfo.SpellShelf.DecomposeSpell(currentSpells[i]);
                            }
                        }
                    }

                    // Star changes matter only for spells whose EquipType is not None, because
                    // only those force a rebuild of the spawned host player.
                    bool equipedSpellChanged = false;
                    for (int i = 0; i < spellIds.Count; ++i)
                    {
                        int spellId = spellIds[i];
                        int star = spells[i].star;
                        var sp = hostPlayerInfo.SpellShelf.GetSpellByID(spellId);
                        if (sp != null && sp.EquipType != SpellEquipType.None && sp.Star != star)
                        {
                            equipedSpellChanged = true;
                        }
                        hostPlayerInfo.SpellShelf.SetSpell(spellId, spells[i].number, star, spells[i].isNewGet);
                    }
                    if (equipedSpellChanged)
                    {
                        var hostPlayer = PlayerManager.Instance.GetHostPlayer();
                        if (hostPlayer != null)
                        {
                            hostPlayer.RebuildCharacterData();
                        }
                    }

                    var testFunc = LuaManager.Instance.GetLuaFunction("Global");
                    LuaTable globalTable = testFunc.CallFunc("get").GetObject() as LuaTable;
                    LuaFunction updateFunc = globalTable["ED"] as LuaFunction;
                    if (updateFunc != null)
                    {
                        updateFunc.CallAction(globalTable, "CF");
                    }
                }
            }
        }

        /// <summary>
        /// Quest id and value lists are sent empty, and a literal 0 fills one constructor argument.
        /// Loot, achievement, grade and item-use data go in unchanged alongside the fight details.
        /// </summary>
        public void Send_CompleteStage(int[] loots, int[] achievements, int grade, List<int> usedItemKeys, List<int> usedItemValues, int fishPoolCount, int clockGet, int rareMonsterNPCTemplateID, int score, List<int> sendPoss, FightTotalDetails fightDetails)
        {
            List<int> questIDs = new List<int>();
            List<int> ctValues = new List<int>();

            CompleteStage par = new CompleteStage(loots, achievements, grade, fishPoolCount, usedItemKeys,
                       usedItemValues, questIDs, ctValues, clockGet, rareMonsterNPCTemplateID, 0, score, sendPoss, fightDetails);
            par.fightDetails = fightDetails;
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// Builds the bean with new rather than create() and sends it with no fields.
        /// </summary>
        public void Send_ReliveInStage()
        {
            ReliveInStage par = new ReliveInStage();
            GameLanraRelManager.Instance.SendDirect(par);
        }

        /// <summary>
        /// The revive controller is told about the reply before the result is read. ret 1 revives;
        /// every other value goes to the revive-failed path.
        /// </summary>
        public void Handle_ReliveInStageRe(ReliveInStageRe arg)
        {
            UIReviveController ctrl = UIControllerManager.Instance.GetController<UIReviveController>();
            ctrl.NotifyServerReply();
            if (arg.ret == 1)
            {
                Game.Instance.DoBattleRevive();
            }
            else
            {
                Game.Instance.DoBattleReviveFaild();
            }
        }

        /// <summary>
        /// Builds per-stage completion data from parallel stage key and value lists, then hands it
        /// to GameStageManager. Star achievements in arg.achievements are given to stages: first to
        /// the completed stages in the message, then to any template stage that lists them. When
        /// the key list is empty or the lengths differ, a null list is synced with the clock info.
        /// The stage version and the Lua hook run in both cases.
        /// </summary>
        public void Handle_SyncAchievementAndStage(SyncAchievementAndStage arg)
        {
            int size = arg.stageInfoKeys.Count;
            List<CompletedStageData> stageDataList = new List<CompletedStageData>();
            //全部星级成就
            List<int> completedStarAchievements = arg.achievements;

            // completedStarAchievements is arg.achievements itself, so the removals below edit the
            // message's list, and each achievement is given to only one stage.
            if (size > 0 && size == arg.stageInfoValues.Count)
            {


                for (int i = 0; i < size; ++i)
                {
                    int stageID = arg.stageInfoKeys[i];
                    CompletedStageData stageData = new CompletedStageData(stageID);

                    StageCompleteInfo stageInfo = arg.stageInfoValues[i];
                    List<int> degreeKeys = stageInfo.completeDegreeKeys;
                    List<int> degreeValues = stageInfo.completeDegreeValues;
                    // Each key and value pair sets the grade for one difficulty of this stage.
                    for (int j = 0; j < degreeKeys.Count; ++j)
                    {
                        LevelDifficulty difficulty = (LevelDifficulty)degreeKeys[j];
                        //第一次通关评价使用服务器发送过来的,第二次可以直接使用客户端的直接显示,因为是以星级点亮的为标准
                        LevelGradeType grade = (LevelGradeType)degreeValues[j];
                        stageData.SetGrade(difficulty, grade);
                    }

                    //处理所有已经通关的关卡的星级成就
                    _SyncStarAchievements(ref completedStarAchievements, stageData, stageID, LevelDifficulty.Normal, true);
                    _SyncStarAchievements(ref completedStarAchievements, stageData, stageID, LevelDifficulty.Challenge, true);
                    _SyncStarAchievements(ref completedStarAchievements, stageData, stageID, LevelDifficulty.Nightmare, true);
                    _SyncStarAchievements(ref completedStarAchievements, stageData, stageID, LevelDifficulty.Hell, true);
                    _SyncStarAchievements(ref completedStarAchievements, stageData, stageID, LevelDifficulty.Elite, true);

                    // By this point each of the five difficulties has claimed its template's star
                    // achievements from the shared list.
                    stageDataList.Add(stageData);
                }

                //处理未通关的关卡的星级成就
                TemplateTable templateTable = MetadataManager.Instance.GetTemplateTable<ClientStageTemplate>(false);
                var templates = templateTable.Values;
                // Achievements left over belong to stages not in the completed list. Every
                // template is scanned, and a match is added to that stage's data, created if no
                // entry exists yet. For example, if a remaining id 9001 is listed by a template
                // for stage 40 and stage 40 has no entry, a new entry for stage 40 gets 9001 under
                // that template's difficulty.
                for (int i = 0; i < templates.Count; ++i)
                {
                    ClientStageTemplate template = templates[i] as ClientStageTemplate;
                    int stageID = template.stageID;
                    for (int j = 0; j < template.starAchievements.Length; ++j)
                    {
                        int starAchievementID = template.starAchievements[j];
                        if (completedStarAchievements.Contains(starAchievementID))
                        {
                            CompletedStageData temp = null;
                            for (int k = 0; k < stageDataList.Count; ++k)
                            {
                                CompletedStageData data = stageDataList[k];
                                if (data.StageID == stageID)
                                {
                                    temp = data;
                                    break;
                                }
                            }

                            if (temp == null)
                            {
                                temp = new CompletedStageData(stageID);
                                stageDataList.Add(temp);
                            }

                            temp.AddAchievement((LevelDifficulty)template.difficulty, starAchievementID);
                            completedStarAchievements.Remove(starAchievementID);
                        }
                    }
                }

                // The completed list and the clock info are synced together.
                GameStageManager.Instance.SyncCompletedList(stageDataList.ToArray(), arg.clockInfo);
            }
            else
            {
                GameStageManager.Instance.SyncCompletedList(null, arg.clockInfo);
            }

            // The stage version is recorded whether or not stage data was synced.
            _stageVersion = arg.stageVersion;

            // The Lua ED function, if present, is called once per stage key with the tag "ElS" and
            // that key.
            var testFunc = LuaManager.Instance.GetLuaFunction("Global");
            LuaTable globalTable = testFunc.CallFunc("get").GetObject() as LuaTable;
            LuaFunction updateFunc = globalTable["ED"] as LuaFunction;
            if (updateFunc != null)
            {
                for (int i = 0; i < arg.stageInfoKeys.Count; ++i)
                {
                    updateFunc.CallAction(globalTable, "ElS", arg.stageInfoKeys[i]);
                }
            }
        }

        /// <summary>
        /// Looks up the template for one stage and difficulty and returns without change if there
        /// is none. Each of its star achievements found in the shared list is added to the stage
        /// data under the template's own difficulty, and is removed from the list when needRemove
        /// is true.
        /// </summary>
        private static void _SyncStarAchievements(ref List<int> completedStarAchievements, CompletedStageData data, int stageID, LevelDifficulty difficulty, bool needRemove)
        {
            ClientStageTemplate template = ClientStageManager.Instance.GetClientStageTemplate(stageID, difficulty);
            if (template != null)
            {
                for (int j = 0; j < template.starAchievements.Length; ++j)
                {
                    int starAchievementID = template.starAchievements[j];
                    if (completedStarAchievements.Contains(starAchievementID))
                    {
                        data.AddAchievement((LevelDifficulty)template.difficulty, starAchievementID);
                        if (needRemove)
                        {
                            completedStarAchievements.Remove(starAchievementID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level and experience are written before the level event fires. Nothing happens without
        /// host info.
        /// </summary>
        public void Handle_SyncRoleExp(SyncRoleExp arg)
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                hostPlayerInfo.Level = arg.level;
                hostPlayerInfo.EXP = arg.exp;
                GameEventManager.Instance.FireEvent(new HostPlayerChangeLevelEvent(arg.level));
            }
        }

        #region 捡灵

        /// <summary>
        /// Builds the same CompleteStage bean as Send_CompleteStage and wraps it with the picked
        /// loot array in a PreCompleteStage. Only the wrapper is sent.
        /// </summary>
        public void Send_PreCompleteStage(int[] picketLoots, int[] loots, int[] achievements, int grade,
             List<int> usedItemKeys, List<int>usedItemValues, int fishPoolCount, int clockGet, int rareMonsterNPCTemplateID,
             int score, List<int> sendPoss, FightTotalDetails fightDetails)
        {
            List<int> questIDs = new List<int>();
            List<int> ctValues = new List<int>();
            CompleteStage par = new CompleteStage(loots, achievements, grade, fishPoolCount, usedItemKeys,
                       usedItemValues, questIDs, ctValues,  clockGet, rareMonsterNPCTemplateID, 0, score, sendPoss, fightDetails);
            par.fightDetails = fightDetails;
            PreCompleteStage precomp = new PreCompleteStage(picketLoots, par);
            precomp.completeStage = par;
            GameLanraRelManager.Instance.SendDirect(precomp);
        }
        #endregion
        #endregion

        //探险
        public void Send_ExpeditionOverFight(int status, ExpeditionMemberAttrContainer attrs, int aidKitCount, int duration)
        {
            // Copies each member's rid, hp and mp into a left-HP entry, in container order. Battle
            // statistics are stopped and copied into FightDetails before the bean takes that
            // shared object, and the current stage id is written into it.
            ExpeditionOverFight overFight = new ExpeditionOverFight();
            List<ExpeditionLeftHpInfo> hpInfos = new List<ExpeditionLeftHpInfo>();
            for (int i = 0; i < attrs.container.Count; ++i)
            {
                ExpeditionMemberAttrContainer.Item a = attrs.container[i];
                hpInfos.Add(new ExpeditionLeftHpInfo()
                {
                    rid = a.rid,
                    hp = a.hp,
                    mp = a.mp
                });
            }
            overFight.ret = status;
            overFight.aidKit = aidKitCount;
            overFight.fightSec = duration;
            overFight.leftHpRids = hpInfos;

            GameBattleStatistics.Stop();
            GameStageManager.Instance.UpdateBattleStatistics();
            overFight.fightDetails = GameStageManager.Instance.FightDetails;
            overFight.fightDetails.hostPlayerFight.stageId = ClientStageManager.Instance.CurrentStageID;
            GameLanraRelManager.Instance.SendDirect(overFight);
        }
        /// <summary>
        /// Stage version counter, -1 from construction until the first stage sync, and reported by
        /// Send_RoleLogin.
        /// </summary>
        public int StageVersion { get { return _stageVersion; } }
        private int _stageVersion;

        #region Pet

        public void Handle_Challenge(Challenge arg)
        {
        }

        public void Send_Response()
        {
        }

        public void Handle_ResponseRe(ResponseRe arg)
        {
        }

        public void Send_UserLogin()
        {
        }

        /// <summary>
        /// The account handles the login reply first, and then the role list goes through the same
        /// path as Handle_SyncSelfRoleShowInfo.
        /// </summary>
        public void Handle_UserLoginRe(UserLoginRe arg)
        {
            AccountManager.Instance.CurrentAccount.ReplyLogin(arg);
            __SyncSelfRoleShowInfo(arg.roleShowInfos);
        }

        /// <summary>
        /// Looks up the host info again on every read, so the result can be null before the host
        /// role exists.
        /// </summary>
        protected HostPlayerInfo hostPlayerInfo
        {
            get { return PlayerInfoManager.Instance.GetHostPlayerInfo(); }
        }

        /// <summary>
        /// Returns null for rid 0. Otherwise it builds a new PlayerInfo for another role, which
        /// this method does not register with PlayerInfoManager. Equipment and skill lists are read
        /// only where their partner list has an entry at the same index. The deploy and slot logic
        /// matches Handle_SyncRoleAppearance, using the other role's level.
        /// </summary>
        public PlayerInfo ConvertPlayerInfo(GetOtherRoleAppearenceInfoRe otherRoleRe)
        {
            if (otherRoleRe.rid == 0)
            {
                return null;
            }

            PlayerInfo otherRolePlayerInfo = new PlayerInfo(otherRoleRe.rid, otherRoleRe.gsId);
            otherRolePlayerInfo.TitleId = otherRoleRe.equipedTitleId;
            otherRolePlayerInfo.Career = (CareerType)otherRoleRe.roleInfo.roleCarrer;
            otherRolePlayerInfo.Gender = (GenderType)otherRoleRe.roleInfo.roleGender;
            otherRolePlayerInfo.Level = otherRoleRe.roleInfo.level;
            otherRolePlayerInfo.Name = otherRoleRe.roleInfo.rolename;
            otherRolePlayerInfo.SkinStyle = otherRoleRe.roleInfo.look;

            List<int> equip_positions = otherRoleRe.equip_positions;
            List<BagItem> equips = otherRoleRe.equips;
            for (int i = 0; i < equip_positions.Count; ++i)
            {
                if (i < equips.Count)
                {
                    EquipLocation loc = (EquipLocation)equip_positions[i];
                    otherRolePlayerInfo.ChangeEquip(loc, equips[i], true);
                }
            }
            // Combat power is copied, and the skill synthesizer is cleared before cores are set
            // from the skill info.
            otherRolePlayerInfo.CombatPower = otherRoleRe.combatPower;
            otherRolePlayerInfo.SkillSynthesizer.Clear();

            OtherRoleSkillInfo otherRoleSkillInfo = otherRoleRe.skillInfo;
            for (int i = 0; i < otherRoleSkillInfo.skillIds.Count; ++i)
            {
                if (i < otherRoleSkillInfo.skillLevels.Count)
                {
                    otherRolePlayerInfo.SkillSynthesizer.SetSkillCore(otherRoleSkillInfo.skillIds[i], otherRoleSkillInfo.skillLevels[i]);
                }
            }
            otherRolePlayerInfo.SkillSynthesizer.CurrentSkillCombineID = otherRoleSkillInfo.usedIndex;

            List<int> deployIndexes = otherRoleSkillInfo.skillDeployTotalIndexs;
            List<ClientSkillDeployTotal> deploys = otherRoleSkillInfo.skillDeployTotals;
            // Deploys need both parallel lists non-empty and equal in length; otherwise no cores
            // are equipped and the slots are not rebuilt.
            if (deployIndexes != null && deploys != null && deployIndexes.Count == deploys.Count && deploys.Count > 0)
            {
                for (int i = 0; i < deploys.Count; ++i)
                {
                    List<int> deployInfos = new List<int>();
                    ClientSkillDeployTotal deployTotal = deploys[i];
                    if (deployTotal != null && deployTotal.skillDeployValues != null)
                    {
                        int infoCount = deployTotal.skillDeployValues.Count;
                        if (infoCount > 0)
                        {
                            for (int j = 0; j < infoCount; ++j)
                            {
                                var deployInfo = deployTotal.skillDeployValues[j];
                                deployInfos.Add(deployInfo.activeSkillCoreId);
                                deployInfos.Add(deployInfo.attachmentSkillCoreId);
                            }
                        }
                    }
                    otherRolePlayerInfo.SkillSynthesizer.SetSkillCoreCombine(deployIndexes[i], deployInfos.ToArray(), deployTotal.deployName);
                }

                // Finds the position of the used deploy key, where a later match wins. With no
                // match the first deploy is equipped.
                int deployIndex = 0;
                for (int i = 0; i < deployIndexes.Count; ++i)
                {
                    if (deployIndexes[i] == otherRoleSkillInfo.usedIndex)
                    {
                        deployIndex = i;
                    }
                }
                var ClientSkillDeployTotal = otherRoleSkillInfo.skillDeployTotals[deployIndex];
                if (ClientSkillDeployTotal != null && ClientSkillDeployTotal.skillDeployValues != null)
                {
                    var deployInfos = ClientSkillDeployTotal.skillDeployValues;
                    if (deployInfos.Count > 0)
                    {
                        // Value i fills slot 2i with the active core and slot 2i+1 with the
                        // attachment core; for example, i = 2 fills slots 4 and 5.
                        for (int i = 0; i < deployInfos.Count; ++i)
                        {
                            var deployInfo = deployInfos[i];
                            int slotIndex = i * 2;

                            SkillCoreSlotType activeCoreSlot = (SkillCoreSlotType)slotIndex;
                            SkillCoreSlotType attachmentCoreSlot = (SkillCoreSlotType)(slotIndex + 1);

                            otherRolePlayerInfo.SkillSynthesizer.EquipSkillCore(deployInfo.activeSkillCoreId, activeCoreSlot, otherRoleRe.roleInfo.level);
                            otherRolePlayerInfo.SkillSynthesizer.EquipSkillCore(deployInfo.attachmentSkillCoreId, attachmentCoreSlot, otherRoleRe.roleInfo.level);
                        }
                    }
                }
                otherRolePlayerInfo.SkillSynthesizer.RebuildSlots();
            }

            // Spells are set with count 0 and their star only when the id and star lists match in
            // length.
            otherRolePlayerInfo.SpellShelf.Clear();
            List<int> selfSpellsId = otherRoleSkillInfo.selfSpellsId;
            List<int> selfSpellsStar = otherRoleSkillInfo.selfSpellsStar;
            if (selfSpellsId != null && selfSpellsStar != null && selfSpellsId.Count == selfSpellsStar.Count)
            {
                for (int i = 0; i < selfSpellsId.Count; ++i)
                {
                    otherRolePlayerInfo.SpellShelf.SetSpell(selfSpellsId[i], 0, selfSpellsStar[i], false);
                }
            }

            // The first three ids are equipped to Slot1 through Slot3 whether or not stars were
            // set. For example, ids [7,8,9,10] put 7, 8 and 9 in the slots and leave 10
            // unequipped.
            if (selfSpellsId != null)
            {
                if (selfSpellsId.Count > 0)
                {
                    otherRolePlayerInfo.SpellShelf.EquipPlayerSpell(selfSpellsId[0], SpellSlotType.Slot1);
                }
                if (selfSpellsId.Count > 1)
                {
                    otherRolePlayerInfo.SpellShelf.EquipPlayerSpell(selfSpellsId[1], SpellSlotType.Slot2);
                }
                if (selfSpellsId.Count > 2)
                {
                    otherRolePlayerInfo.SpellShelf.EquipPlayerSpell(selfSpellsId[2], SpellSlotType.Slot3);
                }
            }

            // Player slots are rebuilt once, after all spells are set and equipped.
            otherRolePlayerInfo.SpellShelf.RebuildPlayerSlots();

            return otherRolePlayerInfo;
        }

        #endregion
    }
}
