using Client.Stages;
using Client.GameFSM;
using UnityEngine;
using Client.Character;
using Metadata;
using Client.InGameFSM;
using Unique.Web;
using Client.UI.Controller;
using Client.Animation;
using Unique;
using Client.UI;

namespace Client
{
    /// 
    /// 技能解锁显示信息
    /// 
    [Lua.Wrappable]
    public class UnlockedSkillDisplayInfo
    {
        public string skillName;
        public string skillAtlas;
        public string skillIcon;
        public string skillIconTexturePath;
    }

    /// 
    /// Lua侧访问客户端游戏实例控制接口
    /// 
    [Lua.Wrappable]
    public static class GameInstance
    {
        /// 
        /// 是否在城镇外
        /// 
        public static bool IsOutSideMainCity()
        {
            return Game.Instance.InGameSubStateType == InGameSubStateType.OutsideMainCity;
        }

        /// 
        /// 设置游戏进行子过程类型
        /// 
        /// 类型
        public static void SetInGameSubStateType(int type)
        {
            if (Game.IsWinmainMode())
            {
                Game.Instance.InGameSubStateType = (InGameSubStateType)type;
            }
        }

        /// 
        /// 更改当前关卡的类型
        /// 
        /// 类型
        public static void UpdateCurrentStageType(int type)
        {
            if (Game.IsWinmainMode())
            {
                Game.Instance.CurrentBattleType = type;
            }
        }

        public static void RequestEnterBattle(int stageID, int difficulty)
        {
            Game.Instance.RequestEnterBattle(stageID, (LevelDifficulty)difficulty);
        }
        #region 扩展程序管理相关

        /// 
        ///  添加一个扩展加载web节点
        /// 
        public static void AddLoadingStateWebNode(IWebNode node)
        {
            if (Game.Instance.InGameSubStateType == InGameSubStateType.LoadingMainCity)
            {
                LoadingMainCityStateUtility.Instance.AddWebNode(node);
            }
        }
        public static void AddLoadingStateWebNodeList(WebNodePreloader preloader)
        {
            var nodes = preloader.GetNodes();
            for (int i = 0; i < nodes.Count; i++)
            {
                AddLoadingStateWebNode(nodes[i]);
            }
        }
        #endregion
        #region 地图相关

        /// 
        /// 离开地图完成了
        /// 
        public static void FinishedOutsideMainCity()
        {
            Game.Instance.FinishedOutsideMainCity();
        }
        #endregion

        #region 卡牌相关

        /// 
        /// 获取玩家当前激活的核心技能
        /// 
        /// UnlockedSkillDisplayInfo
        public static UnlockedSkillDisplayInfo GetUnlockedSkillInfo(int oldLevel, int newLevel)
        {
            UnlockedSkillDisplayInfo info = new UnlockedSkillDisplayInfo();
            
            SkillCoreSynthesizer synth = PlayerManager.Instance.GetHostPlayer().GetPlayerInfo().SkillSynthesizer;
            foreach (int id in synth.GetSkillCoreIDs())
            {
                SkillCore sc = synth.GetSkillCoreByID(id);

                // 如果镶嵌技能卡的等级较高，那么比较激活等级
                // 如果激活等级较高，那么比较镶嵌等级
                if (sc == null || sc.ActiveLevel <= oldLevel) continue;

                int skillLevel = sc.ActiveLevel > sc.AttachLevel ? sc.AttachLevel : sc.ActiveLevel;
                if (skillLevel > oldLevel && skillLevel <= newLevel)
                {
                    int skillID = SkillConfig.GetSkill(sc.ID, sc.Level, 0, 0);
                    SkillDisplayTemplate st = SkillDisplayTemplate.GetSkillDisplayTemplate(skillID);
                    if (st != null)
                    {
                        info.skillName = (string)st.name;
                        info.skillAtlas = st.icon_atlas_path;
                        info.skillIcon = st.icon_sprite_name;
                        info.skillIconTexturePath = st.icon_texture_path;
                        break;
                    }
                }
            }

            return info;
        }
        #endregion

        #region 机审相关
        public static bool IsIOSAudit()
        {
            LocalizationConfig locConfig = MetadataManager.Instance.GetConfig<LocalizationConfig>(false);
            if(locConfig == null) return false;

            return locConfig.AuditType == AuditType.IOS;
        }
        #endregion

        #region 红点提示
        /// 
        /// 是否有未装备的主核卡槽位
        /// 
        public static bool HasUnequipedMajorSkillCore()
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();

            int level = playerInfo.Level;
            if (_slotUnlockLevels == null)
            {
                _InitSlotUnlockLevels(playerInfo);
            }
            for(int i = 0; i < 3; i++)
            {
                int majorSlot = 2 * i;

                if(level < _slotUnlockLevels[majorSlot])
                {
                    continue;
                }

                if (playerInfo.SkillSynthesizer.GetSkillCoreBySlot((SkillCoreSlotType)majorSlot) == null)
                {
                    return true;
                }
            }

            return false;
        }
        /// 
        /// 是否有未装备的技能核心
        /// 
        public static bool HasUnequipedSkillCore()
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null)
            {
                int level = playerInfo.Level;
                SkillCoreSynthesizer scs = playerInfo.SkillSynthesizer;
                int[] skillCoreIDs = scs.GetSkillCoreIDs();
                //是否有没有镶嵌的核心技能卡
                bool hasUnEquipedSkillCore = false;
                for (int i = 0; i < skillCoreIDs.Length; i++)
                {
                    SkillCore skillCore = scs.GetSkillCoreByID(skillCoreIDs[i]);
                    if (skillCore != null)
                    {
                        if (skillCore.Slot == SkillCoreSlotType.None)
                        {
                            hasUnEquipedSkillCore = true;
                            break;
                        }
                    }
                }

                //如果有没有镶嵌的核心技能卡
                if (hasUnEquipedSkillCore)
                {
                    if (_slotUnlockLevels == null)
                    {
                        //初始化核心技能卡槽解锁的等级
                        _InitSlotUnlockLevels(playerInfo);
                    }

                    //check是否有卡槽未镶嵌的主核卡和符文卡
                    for (int i = 0; i < 3; i++)
                    {
                        int majorSlot = 2 * i;
                        if (level >= _slotUnlockLevels[majorSlot])
                        {
                            SkillCore majorSlotCore = scs.GetSkillCoreBySlot((SkillCoreSlotType)majorSlot);
                            if (majorSlotCore == null)
                            {
                                return true;
                            }
                        }
                        else 
                        {
                            continue;
                        }

                        int runeSlot = majorSlot + 1;
                        if (level >= _slotUnlockLevels[runeSlot])
                        {
                            SkillCore runeSlotCore = scs.GetSkillCoreBySlot((SkillCoreSlotType)runeSlot);
                            if (runeSlotCore == null)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }


        /// 
        /// 装备核心技能的槽位解锁等级
        /// 
        private static int[] _slotUnlockLevels = null;

        /// 
        /// 初始化核心技能卡槽解锁的等级
        /// 
        private static void _InitSlotUnlockLevels(HostPlayerInfo info)
        {
            _slotUnlockLevels = new int[6];
            SkillSlotUnlockLevelConfig cfg = MetadataManager.Instance.GetConfig<SkillSlotUnlockLevelConfig>(false);
            SkillSlotUnlockLevelConfig.CareerSlotLevelConfig careerLevels = null;
            SkillSlotUnlockLevelConfig.SlotLevelConfig slotLevel = null;
            
            if (cfg != null 
                && (careerLevels = cfg.GetCareerSlotLevelConfig(info.Career)) != null
                && (slotLevel = careerLevels.slot_unlocked_levels) != null)
            {
                _slotUnlockLevels[0] = slotLevel.major_slot1_level;
                _slotUnlockLevels[1] = slotLevel.rune_slot1_level;
                _slotUnlockLevels[2] = slotLevel.major_slot2_level;
                _slotUnlockLevels[3] = slotLevel.rune_slot2_level;
                _slotUnlockLevels[4] = slotLevel.major_slot3_level;
                _slotUnlockLevels[5] = slotLevel.rune_slot3_level;
            }
        }
        #endregion

        #region 挖矿
        /// 
        /// 通知开始挖矿
        /// 
        public static void NotifyDepositingStarted()
        {
            global::GameUIControllerManager.Instance.GetController<UIReviveController>().NotifyDepositingStarted();
        }
        /// 
        /// 通知结束挖矿
        /// 
        public static void NotifyDepositingFinished()
        {
            global::GameUIControllerManager.Instance.GetController<UIReviveController>().NotifyDepositingFinished();
        }
        #endregion
        #region GM相关
        public static void ExecuteGMCommand(string command)
        {
            MBDebugConsole.Instance.Execute(command);
        }
        #endregion
    }


    /// 
    /// GameSettings的Lua侧外部包装
    /// 
    [Lua.Wrappable]
    public static class GameLuaWrapper
    {
        #region 游戏相关
        public static void DoEnterArena(bool succeed)
        {
            Game.Instance.DoEnterArena(succeed);
        }

        public static void DoEnterLadder()
        {
            Game.Instance.DoEnterLadder();
        }

        public static void DoEnterGuildRob()
        {
            Game.Instance.DoEnterGuildRob();
        }

        public static void DoEnterGuildWarBattle()
        {
            Game.Instance.DoEnterGuildWarBattle();
        }
        public static void SwitchToRoleSelect()
        {
            Game.Instance.SwitchToRoleSelect();
        }

		public static void SwitchToAccountLogin()
		{
			Game.Instance.SwitchToAccountLogin();
		}



		#endregion

		#region 声音设置相关

		public static bool MuteBackgroundMusic
        {
            get
            {
                return GameSettings.Instance.MuteBackgroundMusic;
            }
            set
            {
                GameSettings.Instance.MuteBackgroundMusic = value;
            }
        }

        public static bool MuteSfx
        {
            get
            {
                return GameSettings.Instance.MuteSfx;
            }
            set
            {
                GameSettings.Instance.MuteSfx = value;
            }
        }
        #endregion

        #region 图像设置相关

        public static bool HideElsePlayer
        {
            get
            {
                return GameSettings.Instance.HideElsePlayer;
            }
            set
            {
                GameSettings.Instance.HideElsePlayer = value;
            }
        }

        public static bool DisableChangeEquipmentTip
        {
            get
            {
                return GameSettings.Instance.DisableChangeEquipmentTip;
            }
            set
            {
                GameSettings.Instance.DisableChangeEquipmentTip = value;
            }
        }

        public static bool EnableChatWorldChannelBubble
        {
            get
            {
                return GameSettings.Instance.EnableChatWorldChannelBubble;
            }
            set
            {
                GameSettings.Instance.EnableChatWorldChannelBubble = value;
            }
        }

        public static bool DisableChatGuildChannelBubble
        {
            get
            {
                return GameSettings.Instance.DisableChatGuildChannelBubble;
            }
            set
            {
                GameSettings.Instance.DisableChatGuildChannelBubble = value;
            }
        }

        public static bool AutoPlayChatSpeech
        {
            get { return GameSettings.Instance.AutoPlayChatSpeech; }
            set { GameSettings.Instance.AutoPlayChatSpeech = value; }
        }

        /// 
        /// 技能结束之后的反馈
        /// 
        public static bool ForceFeedback
        {
            get
            {
                return GameSettings.Instance.ForceFeedback;
            }
            set
            {
                GameSettings.Instance.ForceFeedback = value;
            }
        }

        public static HWLevel GfxLevel
        {
            get
            {
                return GameSettings.Instance.GfxLevel;
            }
        }
        #endregion



        #region 画质设置相关
        public static void ChangeGfxSetting(HWLevel level)
        {
            GameSettings.Instance.ChangeGfxSetting(level);
        }

        #endregion

        #region 测试接口
        public static void SetClientStageTemplateNull()
        {
            GameStageManager.Instance.CurrentStageData.ClientStageTemplate = null;
        }
        public static void CheckDisableTLAnimation()
        {
            if (!os.isBigMemoryMode)
            {
                TLAnimRuntimeManager.Enable(false);
            }
        }
        #endregion

		#region 方法杂项
        public static void RequestAppStoreRate(string url)
		{
		}
		#endregion

	    #region 平台
	    public static int Platform
	    {
#if UNITY_ANDROID && !UNITY_EDITOR
	        get { return 2; }
#elif UNITY_IOS && !UNITY_EDITOR
            get { return 1; }
#else
			get { return 0; }
#endif
	    }
	
	    public static bool IsInPaying
	    {
		    get { return Game.Instance.IsInPaying; }
		    set { Game.Instance.IsInPaying = value; }
	    }
	    #endregion
    }
}
