/*
 * Gives each metadata table or record kind a fixed ushort code, in three runs: a block starting at
 * 10000, a block starting at 1 whose members carry their own summaries, and a closing run of
 * second names. Each of those second names is defined by reference to a member of the 10000 block.
 * The type holds no logic and no state, so every rule about these kinds lives in the numbers
 * themselves. An alias and its target are one value, so a switch, a dictionary key or a parsed
 * name cannot tell them apart. New kinds take the next free number of a block rather than a slot
 * in name order.
 */
using Unique;

namespace Metadata
{
	/// <summary>
	/// Each value identifies one kind of table or record, so a number must stay fixed once data
	/// refers to it. Renaming a member keeps its number, but renumbering one makes existing numbers
	/// resolve to a different kind. The members fall into two separate blocks, 1 to 115 and 10000
	/// to 10792; the last members only respell numbers. No member has the value 0, so default(MetadataType),
	/// or a zero read from data, names no member and has to be treated as unknown. The underlying
	/// type is ushort, so every value must stay within 0 to 65535, and a number stored as two bytes
	/// can be cast straight back to this type.
	/// </summary>
	public enum MetadataType : ushort
	{
        /// <summary>
        /// Names in this block run in name order, ignoring letter case. Their numbers rise by one
        /// from here with no gaps: 793 values from 10000 to 10792. The name order is only a layout.
        /// A new kind belongs at the end with 10793, because inserting it alphabetically and
        /// shifting the following numbers would change every later kind.
        /// </summary>
        AccelerationConfig = 10000,
        /// <summary>
        /// Values are codes, not bit flags, and the enum has no Flags attribute. OR-ing two members
        /// silently makes an unrelated third: AccelerationConfig | AchievementCategoryTemplate is
        /// 10000 | 1 = 10001, which is this member.
        /// </summary>
        AccountLocaleConfig = 10001,
        ActionDotStatisticsDescriptor = 10002,
        /// <summary>
        /// As two bytes, 10003 is 0x27 then 0x13. Reading both back and casting the ushort gives
        /// ActionPointConfig again. Keeping only the low byte gives 0x13, or 19, which is
        /// ArenaAwardConfig in the low block: a wrong kind with no error. No value from 10000 up
        /// fits in one byte.
        /// </summary>
        ActionPointConfig = 10003,
        /// <summary>
        /// ActionPointConfig_BuyActionPointConfig (10004) follows ActionPointConfig (10003), but
        /// nothing in the enum ties the two numbers together. Any link between a name and its
        /// underscored companion lives outside this type. Removing or renaming either one leaves
        /// the other's number unchanged. Both values also have Def spellings in the closing run.
        /// </summary>
        ActionPointConfig_BuyActionPointConfig = 10004,
        ActivityAwardTemplate = 10005,
        ActivityBaseTemplate = 10006,
        ActivityChargeTemplate = 10007,
        ActivityMonsterScoreTemplate = 10008,
        ActivityOpenDateTemplate = 10009,
        ActivityOpenTimeControl = 10010,
        ActivityStageLootLevelConfig = 10011,
        /// <summary>
        /// A shared suffix does not make two names one kind. This member is 10012, while
        /// StageLootLevelConfig_StageLootLevelItem is 10683, so comparing MetadataType values never
        /// treats them as equal.
        /// </summary>
        ActivityStageLootLevelConfig_ActivityStageLootLevelItem = 10012,
        ActivityStageTemplate = 10013,
        ActorData = 10014,
        AdvanceAttributeData = 10015,
        AdvancePresentData = 10016,
        AfficheTemplate = 10017,
        AffixAttribute = 10018,
        AffixTemplate = 10019,
        /// <summary>
        /// Name order here ignores case. AIChangeTarget sorts after AffixTemplate because "ai"
        /// follows "af". An ordinal, case-sensitive sort would instead put every name beginning
        /// "AI" before AccelerationConfig, since 'I' has a lower code than 'c'. Sorting the names
        /// by the other rule changes only the layout, never the numbers.
        /// </summary>
        AIChangeTarget = 10020,
        AIDescriptor = 10021,
        AIStateDescriptor = 10022,
        AISubFSMDescriptor = 10023,
        AITemplate = 10024,
        AnimationBossTemplate = 10025,
        AnimationConfig = 10026,
        AnimCameraEffectCurveMetadata = 10027,
        AnimCameraPropertyMetadata = 10028,
        AnimCareerMetaDataConfig = 10029,
        AnimCurveRoundFeatureMetadata = 10030,
        AnimCurveSpeedFeatureMetadata = 10031,
        AnimFloatCurveMetadata = 10032,
        /// <summary>
        /// AnimKeyFrame_CameraEffectParam, AnimKeyFrame_Float and AnimKeyFrame_Vector3 (10033 to
        /// 10035) share a stem that has no member of its own. An underscored name needs no matching
        /// bare member, so the enum cannot be used to find a companion's parent.
        /// </summary>
        AnimKeyFrame_CameraEffectParam = 10033,
        AnimKeyFrame_Float = 10034,
        AnimKeyFrame_Vector3 = 10035,
        AnimPreloadData = 10036,
        AnimPreloadTemplate = 10037,
        AnimTemplateMetadata = 10038,
        AnimTransformPropertyMetadata = 10039,
        AnimUnitMetadata = 10040,
        AnimUnitPropertyMetadata = 10041,
        AnimVector3CurveMetadata = 10042,
        AnyPlayerInViewFieldDescriptor = 10043,
        AnyTargetInViewFieldDescriptor = 10044,
        ApplicationConfig = 10045,
        ApplyLightRenderDescriptor = 10046,
        AreaUnitMetadata = 10047,
        AreaUnitTemplate = 10048,
        ArenaPetGroupConfig = 10049,
        ArenaPetGroupConfig_GroupConfig = 10050,
        ArenaRobotIndexConfig = 10051,
        ArenaRobotIndexConfig_IndexItem = 10052,
        ArenaRobotTemplate = 10053,
        ArenaSparringTemplate = 10054,
        ArenaSparringTemplate_SkillConfig = 10055,
        ArmorItemConfig = 10056,
        ArmorItemModelTemplate = 10057,
        ArmorItemTemplate = 10058,
        AttachParamMetadata = 10059,
        AttrGroupTemplate = 10060,
        AttrGroupTemplate_CareerConfig = 10061,
        AttrGroupTemplate_StatItem = 10062,
        AutoFightMoveDescriptor = 10063,
        AutoUseItemConfig = 10064,
        AutoUsingGmCmdConfig = 10065,
        AwardTemplate = 10066,
        /// <summary>
        /// Comparing two MetadataType values compares their numbers. AwardTemplate (10066) is less
        /// than AwardTemplate_ItemAward (10067), and any low-block kind, such as
        /// ArenaAwardConfig_Award at 20, sorts before AccelerationConfig at 10000 even though their
        /// names interleave.
        /// </summary>
        AwardTemplate_ItemAward = 10067,
        BackToBirthPointDescriptor = 10068,
        BirthPointDistanceExceedDescriptor = 10069,
        BloomEffectParamMetadata = 10070,
        CameraAreaUnitMetadata = 10071,
        CameraAreaUnitTemplate = 10072,
        CameraMetadata = 10073,
        CameraPose = 10074,
        CameraTemplate = 10075,
        CareerSkillBonusTemplate = 10076,
        CareerSkillButtonLocaleConfig = 10077,
        CareerSkillCategoryConfig = 10078,
        CastNormalAttackDescriptor = 10079,
        CastPetCombineSkillDescriptor = 10080,
        CastSkillDescriptor = 10081,
        CastSkillEventValue = 10082,
        ChangeAIStateDescriptor = 10083,
        ChangeAIStrategyDescriptor = 10084,
        ChangeCampDescriptor = 10085,
        ChangeModelParamMetadata = 10086,
        ChangeMoveStatusParamMetadata = 10087,
        ChangeNamedCounterDescriptor = 10088,
        ChangePalletStateDescriptor = 10089,
        ChangeStateParamMetadata = 10090,
        ChangeTutorialStatusDescriptor = 10091,
        CharacterDataDescriptor = 10092,
        CharacterDataDescriptor_CharacterAttribute = 10093,
        CharacterDataGain = 10094,
        CharacterFSMStateDescriptor = 10095,
        CharacterMarkStatusDescriptor = 10096,
        ChargeConfig = 10097,
        ChargeConfig_Card = 10098,
        ChargeConfig_SeasonCard = 10099,
        ChargeTemplate = 10100,
        ChatConfig = 10101,
        ChatEmotionConfig = 10102,
        ChatEmotionConfig_EmotionConfigItem = 10103,
        ChatSysMsgPrefixTemplate = 10104,
        ChatSysMsgTemplate = 10105,
        ChatTimesTemplate = 10106,
        CheatToolBlacklistConfig = 10107,
        CheckSkillChargingTimeDescriptor = 10108,
        CheckSkillDescriptor = 10109,
        CheckSkillPressTimeDescriptor = 10110,
        CheckSkillTypeDescriptor = 10111,
        Circle2DMetadata = 10112,
        ClearEngineerMagicPointDescriptor = 10113,
        /// <summary>
        /// ClientConfig and the 23 names starting with ClientConfig_ hold the consecutive numbers
        /// 10114 to 10137, 24 values in all. The run is consecutive only because the block was laid
        /// out in name order. A new ClientConfig_ kind would be numbered at the end of the block,
        /// so a companion's number cannot be derived by adding an offset to 10114.
        /// </summary>
        ClientConfig = 10114,
        ClientConfig_ActionPointConfig = 10115,
        ClientConfig_BattleAIContainer = 10116,
        ClientConfig_CampIndicatorModelConfig = 10117,
        ClientConfig_CareerAudioConfig = 10118,
        ClientConfig_DroppedItemMotion = 10119,
        ClientConfig_EngineerOverloadConfig = 10120,
        ClientConfig_ExplorationLevel = 10121,
        ClientConfig_GameAudioDistConfig = 10122,
        ClientConfig_GoldHeapConfig = 10123,
        ClientConfig_IconConfig = 10124,
        ClientConfig_LootModelOffset = 10125,
        ClientConfig_ModelInfo = 10126,
        ClientConfig_Offset = 10127,
        ClientConfig_PassiveEffectSFXEventConfig = 10128,
        ClientConfig_PlayerAIContainer = 10129,
        ClientConfig_PlayerReviveCastSkill = 10130,
        ClientConfig_PotionConfig = 10131,
        ClientConfig_Range = 10132,
        ClientConfig_ResurrectionConfig = 10133,
        ClientConfig_SkillButtonArguments = 10134,
        ClientConfig_SkillSubsidiaryServitor = 10135,
        ClientConfig_VirtualControllerConfig = 10136,
        ClientConfig_WingsModelConfig = 10137,
        ClientStageTemplate = 10138,
        ColorCorrectionParamMetadata = 10139,
        CombatRatingConfig = 10140,
        CombatRatingTemplate2 = 10141,
        CombatRatingTemplate2_LevelItem = 10142,
        CombineSkill = 10143,
        CommonLocaleConfig = 10144,
        ComplexConditionData = 10145,
        ConditionOnHostPlayerCommandChangedDescriptor = 10146,
        ConditionOnHostPlayerCommandDescriptor = 10147,
        ConditionOnStageCompletedDescriptor = 10148,
        ContractConfig = 10149,
        ControlCameraDescriptor = 10150,
        ControlHitWithOthersDescriptor = 10151,
        ControlStageTimerDescriptor = 10152,
        ControlTransformDescriptor = 10153,
        ControlVisibleDescriptor = 10154,
        CostItem = 10155,
        /// <summary>
        /// CreateRoleConfig through CreateRoleEquipConfig_EquipConfig, 10156 to 10164, each also
        /// answer to a Def name in the closing run, so every value in that range has two names.
        /// ToString on 10156 returns CreateRoleConfig or CreateRoleConfigDef, and which one is not
        /// defined. Compare values, not name strings.
        /// </summary>
        CreateRoleConfig = 10156,
        CreateRoleConfig_CreateActionConfig = 10157,
        CreateRoleConfig_CreateCareerConfig = 10158,
        CreateRoleConfig_GenderConfig = 10159,
        CreateRoleConfig_IconConfig = 10160,
        CreateRoleConfig_TransformConfig = 10161,
        CreateRoleEquipConfig = 10162,
        CreateRoleEquipConfig_CareerEquipConfig = 10163,
        CreateRoleEquipConfig_EquipConfig = 10164,
        CubeMetadata = 10165,
        CurrentDifficultyDescriptor = 10166,
        CyberMoveDescriptor = 10167,
        CyberOnSelectSkillDescriptor = 10168,
        CylinderMetadata = 10169,
        DailyActivityDataTemplate = 10170,
        DailyActivityDataTemplate_DailyActivityDataItem = 10171,
        DailyActivityStageTemplate = 10172,
        DailyActivityStageTemplate_DailyActivityStageDifficulty = 10173,
        DailyActivityStageTemplate_DailyActivityStageVipAward = 10174,
        DailyActivityStageTemplate_DailyActivityStageVipExtra = 10175,
        DemoRoomTemplate = 10176,
        Derate = 10177,
        /// <summary>
        /// Every member carries an explicit number, and that must continue. A member inserted right
        /// after Derate without "= value" would take Derate plus one, 10178. That is
        /// DestroyEncounterDescriptor's number, so the new name would compile as a silent second
        /// name for it.
        /// </summary>
        DestroyEncounterDescriptor = 10178,
        DevelopmentConfig = 10179,
        DoorTemplate = 10180,
        DrinkPotionDescriptor = 10181,
        ElementMaxLevelTemplate = 10182,
        ElementRuneSkillTemplate = 10183,
        ElementRuneTemplate = 10184,
        ElementRuneTemplate_RuneDetail = 10185,
        ElementStrengthenTemplate = 10186,
        ElementSymbolTemplate = 10187,
        /// <summary>
        /// ElementTemplate and ElementTemplateDef are both 10188. A switch over MetadataType cannot
        /// list both as case labels, because C# rejects two labels with the same value; use one
        /// name per value.
        /// </summary>
        ElementTemplate = 10188,
        ElementUnlockTemplate = 10189,
        ElementUpgradeTemplate = 10190,
        EnchantChoiceAndIntervalsOfPossibilitiesTemplate = 10191,
        EnchantPointLowerLimitAndLevelTemplate = 10192,
        EnchantPriceConfig = 10193,
        EnchantPriceConfig_PriceItem = 10194,
        EnchantStatLimitTemplate = 10195,
        EnchantStatMultipleTemplate = 10196,
        EnchantStatTemplate = 10197,
        EncounterDisappearDescriptor = 10198,
        EncounterUnitMetadata = 10199,
        EncounterUnitTemplate = 10200,
        EquipDecomposeConfig = 10201,
        EquipDecomposeConfig_ConfigItem = 10202,
        EquipEnhanceAttrGroupTemplate = 10203,
        EquipEnhanceAttrGroupTemplate_CareerConfig = 10204,
        EquipEnhanceAttrGroupTemplate_StatItem = 10205,
        EquipEnhanceCancelSelectSkillCostTemplate = 10206,
        EquipEnhanceSelectSkillCostTemplate = 10207,
        EquipEnhanceSkillGroupTemplate = 10208,
        EquipEnhanceSkillGroupTemplate_SkillGroupItem = 10209,
        EquipEnhanceSkillGroupTemplate_SkillItem = 10210,
        EquipEnhanceSymTemplate = 10211,
        EquipEnhanceTemplate = 10212,
        EquipEnhanceTemplate_EquipEnhanceCost = 10213,
        EquipEvaluateTemplate = 10214,
        EquipEvaluateTemplate_QualityItem = 10215,
        EquipFoodExpTemplate = 10216,
        EquipFoodExpTemplate_ConfigItem = 10217,
        EquipItemRandomStatsTemplate = 10218,
        EquipItemRandomStatsTemplate_Stat = 10219,
        EquipItemTemplate = 10220,
        EquipItemTemplate_Stat = 10221,
        EquipmentLocationRatioConfig = 10222,
        EquipmentLocationRatioConfig_EquipmentLocationInfo = 10223,
        EquipmentRecastGradesConfig = 10224,
        EquipSkillBonusTemplate = 10225,
        EquipSlotConfig = 10226,
        EquipSlotConfig_ConfigItem = 10227,
        EquipSlotConfig_Slot = 10228,
        EquipStatTypeConfig = 10229,
        EquipStatTypeConfig_EquipStat = 10230,
        EventData = 10231,
        EventTemplate = 10232,
        ExpConfig = 10233,
        ExpConfig_LevelLimitItem = 10234,
        /// <summary>
        /// Name order compares character by character, which is why ExpConfig and
        /// ExpConfig_LevelLimitItem (10233, 10234) precede ExpectEventType at 10235: "expc" comes
        /// before "expe".
        /// </summary>
        ExpectEventType = 10235,
        ExpeditionAwardDetailConfig = 10236,
        ExpeditionAwardDetailConfig_ExpeditionAwardDetailConfigItem = 10237,
        ExpeditionAwardDetailConfig_ExpeditionAwardDetailItem = 10238,
        ExpeditionAwardOverviewConfig = 10239,
        ExpeditionAwardOverviewConfig_ExpeditionAwardOverviewItem = 10240,
        ExpeditionDataTemplate = 10241,
        ExpeditionFCMatchTemplate = 10242,
        ExpeditionPlayerBaseStatTemplate = 10243,
        FashionItemConfig = 10244,
        FashionItemModelTemplate = 10245,
        FashionItemTemplate = 10246,
        FashionLocationLevelUpTemplate = 10247,
        FashionLocationLevelUpTemplate_Stat = 10248,
        FashionWeaponItemModelTemplate = 10249,
        FirstChargeConfig = 10250,
        FishingSpot = 10251,
        FishPondUnitMetadata = 10252,
        FishPondUnitTemplate = 10253,
        /// <summary>
        /// FishPoolTemplate (10254) and StageFishPoolTemplate (96) sit in different blocks. A
        /// kind's block is fixed by its number, not its name, so choosing a block by a name's
        /// prefix or stem gives wrong answers.
        /// </summary>
        FishPoolTemplate = 10254,
        FleeFromDangerDescriptor = 10255,
        FunctionCDConfig = 10256,
        FunctionCDConfig_ConfigItem = 10257,
        FunctionConfig = 10258,
        FunctionConfig_ConfigItem = 10259,
        FunctionDescConfig = 10260,
        FunctionDescConfig_DescItem = 10261,
        FunctionUnlockLevelConfig = 10262,
        FunctionUnlockLevelConfig_ConfigItem = 10263,
        GadgetActionDescriptor = 10264,
        GadgetChangeStateByDirectionDescriptor = 10265,
        GadgetEnableChangeDescriptor = 10266,
        GadgetMetadata = 10267,
        GadgetStateChangedEventValue = 10268,
        GadgetStateDescriptor = 10269,
        GadgetTemplate = 10270,
        GadgetTemplate_StateData = 10271,
        GameQuitLocaleConfig = 10272,
        GemEchoTemplate = 10273,
        GemEchoTemplate_Stat = 10274,
        GemTypeConfig = 10275,
        GemTypeConfig_GemType = 10276,
        GfxSettingConfig = 10277,
        GfxSettingConfig_HardwareCapacity = 10278,
        GfxSettingConfig_HardwareFilter = 10279,
        GodStoneEnchantingGradesConfig = 10280,
        GodStoneGradationGradesConfig = 10281,
        GodStoneGradationGradesConfig_GodStoneGradationGradesConfigItem = 10282,
        GodStoneLevelGradesConfig = 10283,
        GodStoneLevelGradesConfig_GodStoneLevelGradesConfigItem = 10284,
        GodStoneLevelSubTemplate = 10285,
        GodStoneLevelSubTemplate_LevelItem = 10286,
        GodStoneLevelTemplate = 10287,
        GodStoneLevelTemplate_LevelItem = 10288,
        GodStoneQualityShowTemplate = 10289,
        GodStoneQualityTemplate = 10290,
        GodStoneQualityTemplate_NeedItem = 10291,
        GodStoneQualityTemplate_QualityItem = 10292,
        GodStoneSympathyTemplate = 10293,
        GodStoneTemplate = 10294,
        GodStoneWhisperConfig = 10295,
        GodStoneWhisperConfig_WhisperConfigItem = 10296,
        GotoPlayParamMetadata = 10297,
        GroupMonsterStateDescriptor = 10298,
        GrowUpConfig = 10299,
        GrowUpConfig_GrowUpConfigItem = 10300,
        GuidePathListMetadata = 10301,
        GuidePathMetadata = 10302,
        GuidePointUnitMetadata = 10303,
        GuidePointUnitTemplate = 10304,
        GuildBadgeTemplate = 10305,
        GuildEventTemplate = 10306,
        GuildFamDonateTemplate = 10307,
        GuildFamGateTemplate = 10308,
        GuildFamTemplate = 10309,
        GuildRobRefreshTemplate = 10310,
        GuildShopTemplate = 10311,
        GuildStorageTemplate = 10312,
        GuildTechSkillTemplate = 10313,
        GuildTechSkillTemplate_SkillConfig = 10314,
        GuildTechTemplate = 10315,
        GuildTemplate = 10316,
        GuildTowerPrice = 10317,
        GuildTowerRankAwardConfig = 10318,
        GuildTowerRankAwardConfig_GuildTowerRankAwardConfigItem = 10319,
        GuildTowerRankAwardConfig_GuildTowerRankAwardGet = 10320,
        GuildTowerRankAwardConfig_GuildTowerRankAwardItem = 10321,
        /// <summary>
        /// The GuildWar kinds sit in the low block at 64 to 68, although by name they would come
        /// right after GuildTowerTemplate at 10322. Each block is sorted by name on its own, not as
        /// one list.
        /// </summary>
        GuildTowerTemplate = 10322,
        HadEncounterPlayerDescriptor = 10323,
        HasStageUnitByTypeDescriptor = 10324,
        HealthGlobeTemplate = 10325,
        HeirloomBaseTemplate = 10326,
        HeirloomItemLevelTemplate = 10327,
        HeirloomItemLevelTemplate_ConfigItem = 10328,
        HeirloomSkillTemplate = 10329,
        HeirloomSkillTemplate_Level = 10330,
        HeirloomTemplate = 10331,
        HeirloomTemplate_Stat = 10332,
        HostPlayerInfoConfig = 10333,
        IdleDescriptor = 10334,
        IDRange = 10335,
        InteractMetadata = 10336,
        InvertColorParamMetadata = 10337,
        InvisibleDescriptor = 10338,
        InvisibleFromAIByGroupDescriptor = 10339,
        InvisibleFromAIDescriptor = 10340,
        /// <summary>
        /// Enum.Parse accepts digits as well as names: "10341" parses to Item. "5000" also parses,
        /// giving a value with no member rather than failing. Parsed input therefore needs an
        /// Enum.IsDefined check before it is used as a kind.
        /// </summary>
        Item = 10341,
        ItemSetItemsTempalte = 10342,
        ItemSetTemplate = 10343,
        ItemSetTemplate_CareerItem = 10344,
        ItemSetTemplate_Stat = 10345,
        ItemUpgradeTemplate = 10346,
        JewelLevelGradesConfig = 10347,
        JewelLevelGradesConfig_JewelLevelGradesConfigItem = 10348,
        LadderConfig = 10349,
        LadderHonorTemplate = 10350,
        LadderRatingTemplate = 10351,
        LadderSegmentTemplate = 10352,
        LevelAttribute = 10353,
        LevelDifficultyData = 10354,
        LevelFCMatchTemplate = 10355,
        LevelIcon = 10356,
        LevelItem = 10357,
        LevelSectionTemplate = 10358,
        LightOfLevel = 10359,
        LightRenderMetadata = 10360,
        LightResourcePathMetadata = 10361,
        LineChargeMapTemplate = 10362,
        LittleChargeTemplate = 10363,
        LoadingTipsConfig = 10364,
        LoadingTipsConfig_LoadingTipsData = 10365,
        LoadPassengerDescriptor = 10366,
        LocalizationConfig = 10367,
        LoginQueuingConfig = 10368,
        LoginQueuingConfig_RequestFrequency = 10369,
        LogUploaderConfig = 10370,
        LuaUIOpenersConfig = 10371,
        LuaUIOpenersConfig_LuaUIOpenerConfigItem = 10372,
        MainStarLevelStat = 10373,
        MainTargetDistanceExceedDescriptor = 10374,
        MapItemConfig = 10375,
        MapItemTemplate = 10376,
        MapTowerLuckDropsTemplate = 10377,
        MapTowerLuckDropsTemplate_Drop = 10378,
        MapTowerLuckDropsTemplate_Luck = 10379,
        MapTowerStoreyTemplate = 10380,
        MapWorkAffixsTemplate = 10381,
        MapWorkBaseTemplate = 10382,
        MapWorkCompoundConfig = 10383,
        MapWorkCompoundConfig_Stat = 10384,
        MapWorkCompoundLuckConfig = 10385,
        MapWorkCompoundLuckConfig_Stat = 10386,
        MapWorkLeaderAwardTemplate = 10387,
        MapWorkLeaderAwardTemplate_Drop = 10388,
        MapWorkLeaderAwardTemplate_Luck = 10389,
        MapWorkLevelLossConfig = 10390,
        MapWorkLevelLossConfig_Stat = 10391,
        MapWorkLevelTemplate = 10392,
        MapWorkQualityTemplate = 10393,
        MapWorkRequirePowerConfig = 10394,
        MapWorkRequirePowerConfig_Stat = 10395,
        MapWorkReviveBuffTemplate = 10396,
        MapWorkshopAttributeData = 10397,
        MapWorkshopConfig = 10398,
        MapWorkshopConfig_MapWorkshopDataItem = 10399,
        MapWorkshopMultiTemplate = 10400,
        MapWorkshopMultiTemplate_Difficulty = 10401,
        MapWorkshopMultiTemplate_MapWorkshopMultiItem = 10402,
        MetadataFileData = 10403,
        MicroFundTemplate = 10404,
        MiscItemConfig = 10405,
        MiscItemTemplate = 10406,
        Money2AwardTemplate = 10407,
        MonsterActivateRate = 10408,
        MonsterBirthPointMetadata = 10409,
        MonsterBirthPointTemplate = 10410,
        MonsterDeadSkillTemplate = 10411,
        MonsterTransformDescriptor = 10412,
        MonumentConfig = 10413,
        MoveDescriptor = 10414,
        MoveToCharacterDescriptor = 10415,
        MoveToPositionDescriptor = 10416,
        MoveToWaypointDescriptor = 10417,
        MultiEventFiredDescriptor = 10418,
        MutexGroupTemplate = 10419,
        NetErrorInfoConfig = 10420,
        NetErrorInfoConfig_ErrorItem = 10421,
        NetworkConfig = 10422,
        NoCyberOilDescriptor = 10423,
        NoMainTargetDescriptor = 10424,
        /// <summary>
        /// NormalMonsterMetadata (10425), PalletUnitMetadata (10480) and RareMonsterMetadata
        /// (10584) are each also named by a Section_ alias. Turning one of these values into text
        /// can produce either spelling, so both must be accepted wherever names are matched.
        /// </summary>
        NormalMonsterMetadata = 10425,
        NotObtainEquipStatsConfig = 10426,
        NotObtainEquipStatsConfig_GradeItem = 10427,
        NotObtainEquipStatsConfig_LocationItem = 10428,
        NPCAttributeData = 10429,
        NPCTemplate = 10430,
        NPCTemplate_AdvancePresentData = 10431,
        NPCTemplate_CommonActionData = 10432,
        NPCTemplate_DesignerCustomParam = 10433,
        NPCTemplate_ExternalModelData = 10434,
        NPCTemplate_PresentData = 10435,
        ObjectData = 10436,
        ObjectMeta = 10437,
        OldUserReturnPanelTemplate = 10438,
        OldUserReturnTemplate = 10439,
        OnAreaDescriptor = 10440,
        OnAreaMonsterCountDescriptor = 10441,
        OnAutoDrinkPotionDescriptor = 10442,
        OnAutoFightDescriptor = 10443,
        OnCareerDescriptor = 10444,
        OnDangerThreatensDescriptor = 10445,
        OnDeadMonsterCountDescriptor = 10446,
        OnDistanceExceedDescriptor = 10447,
        OnDollPoseDescriptor = 10448,
        OnGroupMonsterCountDescriptor = 10449,
        OnInteractDescriptor = 10450,
        OnMasterThatSkillCastingDescriptor = 10451,
        OnNamedCounterDescriptor = 10452,
        OnPalletDescriptor = 10453,
        OnPetDescriptor = 10454,
        OnPlayerDescriptor = 10455,
        OnPotionDescriptor = 10456,
        OnSearchSkillDescriptor = 10457,
        OnSearchTargetDescriptor = 10458,
        OnSelectTargetDescriptor = 10459,
        OnSpawnedGroupDescriptor = 10460,
        OnSurroundingTargetDamagedDescriptor = 10461,
        OnTargetCastSpecifiedSkillDescriptor = 10462,
        OnTimerDescriptor = 10463,
        OnTutorialDescriptor = 10464,
        OpenChestDescriptor = 10465,
        OpenUIDescriptor = 10466,
        OperationAchieveTemplate = 10467,
        OperationActivityTemplate = 10468,
        OperationChargeTemplate = 10469,
        OperationShowTemplate = 10470,
        OperationSignTemplate = 10471,
        OriginTowerTeamTemplate = 10472,
        OutOfControlDescriptor = 10473,
        PalletTemplate = 10474,
        PalletTemplate_AdvancePresentData = 10475,
        PalletTemplate_CommonActionData = 10476,
        PalletTemplate_PalletAttributeData = 10477,
        PalletTemplate_PalletStateData = 10478,
        PalletTemplate_PresentData = 10479,
        PalletUnitMetadata = 10480,
        PauseStageTimerDescriptor = 10481,
        PetBubbleDescriptor = 10482,
        PetBubbleMetadata = 10483,
        PetBubbleMetadata_RandomPetBubbleItem = 10484,
        PetBubbleTemplate = 10485,
        PetCombatPowerRateTemplate = 10486,
        PetCombineSkillBonusTemplate = 10487,
        PetCombineSkillBonusTemplate_ConfigItem = 10488,
        PetCombineSkillTemplate = 10489,
        PetCombineSkillTemplate_SlavePetCareer = 10490,
        PetConstantConfig = 10491,
        PetConstellationCombineSkillAddConfig = 10492,
        PetConstellationMainStarTemplate = 10493,
        PetConstellationViceStarActiveConditionTemplate = 10494,
        PetConstellationViceStarActiveTemplate = 10495,
        PetConstellationViceStarCombineSkillTemplate = 10496,
        PetConstellationViceStarTemplate = 10497,
        PetDecomposeConfig = 10498,
        PetEatFishTemplate = 10499,
        PetGradationGradesConfig = 10500,
        PetGradationGradesConfig_PetGradationGradesConfigItem = 10501,
        PetGradationStatTemplate = 10502,
        PetGradationStatUp = 10503,
        PetLevelGradesConfig = 10504,
        PetLevelGradesConfig_PetLevelGradesConfigItem = 10505,
        PetLevelStatTemplate = 10506,
        PetMatesSkillTemplate = 10507,
        PetMatesSkillTemplate_PetStar = 10508,
        PetMatesSkillTemplate_RequirePet = 10509,
        PetMatesSkillTemplate_RequirePetStar = 10510,
        PetMateTemplate = 10511,
        PetPiecesStoreTemplate = 10512,
        PetQualityStarScalar = 10513,
        PetQualityStarScalarTemplate = 10514,
        PetRebirthConfig = 10515,
        PetResourceTemplate = 10516,
        PetRoomBuffTemplate = 10517,
        PetShowConfig = 10518,
        PetShowConfig_PetShowInfo = 10519,
        PetSkillGroup = 10520,
        PetStarLevelGradesConfig = 10521,
        PetStarLevelGradesConfig_PetStarLevelGradesConfigItem = 10522,
        PetStarTemplate = 10523,
        PetStarTemplate_PetStarProperty = 10524,
        PetStat = 10525,
        PetSystemConfig = 10526,
        PetTemplate = 10527,
        PetTemplate_LabelGroup = 10528,
        PetTemplate_PetPentagon = 10529,
        PetTemplate_PetStatMulti = 10530,
        PetTransformDescriptor = 10531,
        PetUnlockTemplate = 10532,
        PetUnlockTemplate_PetUnlockCondition = 10533,
        PetUpgradeGradationTemplate = 10534,
        PetUpgradeGradationTemplate_GradationUpFishGroup = 10535,
        PetUpgradeLevelTemplate = 10536,
        PetUpgradeStarTemplate = 10537,
        PetUpgradeStarTemplate_PetUpgradeStar = 10538,
        PhoneTypeConfig = 10539,
        PhoneTypeConfig_PhoneDetail = 10540,
        PlatformNameConfig = 10541,
        PlatformNameConfig_PlatformName = 10542,
        PlayActionDescriptor = 10543,
        PlayActionParamMetadata = 10544,
        PlayCutSceneAnimDescriptor = 10545,
        PlayerBirthPointMetadata = 10546,
        PlayerLevelPetCombatPowerRateTemplate = 10547,
        PlayerPetResonance = 10548,
        PlayerPetResonanceConfig = 10549,
        PlayerPetResonanceStatTemplate = 10550,
        PlayerTemplate = 10551,
        PlayerTemplate_LevelStat = 10552,
        PlayerTemplate_Stat = 10553,
        PlayQueuedActionParamMetadata = 10554,
        PlaySoundDescriptor = 10555,
        PlaySoundParamMetadata = 10556,
        PointDifficultyTemplate = 10557,
        Polygen2DMetadata = 10558,
        Polygen2DMetadata_Vector2Metadata = 10559,
        PortalGateTemplate = 10560,
        PowerEquilibriumConfig = 10561,
        PowerEquilibriumConfig_StatRate = 10562,
        PowerSuppressTemplate = 10563,
        PremiumTemplate = 10564,
        PresentData = 10565,
        PropsItemConfig = 10566,
        PropsItemTemplate = 10567,
        PushMessageAndroidConfig = 10568,
        PushMessageAndroidConfig_CommonPushMessage = 10569,
        PushMessageAndroidConfig_NotLoggedInPushMessage = 10570,
        PushMessageIOSConfig = 10571,
        PushMessageIOSConfig_CommonPushMessage = 10572,
        PushMessageIOSConfig_NotLoggedInPushMessage = 10573,
        RadialBlurParamMetadata = 10574,
        RandomMoveDescriptor = 10575,
        RandomSelectSkillDescriptor = 10576,
        RandomSingle = 10577,
        RankArenaRobotsTemplate = 10578,
        RankAwardConfig = 10579,
        RankAwardConfig_RankAward = 10580,
        RankAwardConfig_RankAwardItem = 10581,
        RankGotoWinTemplate = 10582,
        RankTemplate = 10583,
        RareMonsterMetadata = 10584,
        RareMonsterPointTemplate = 10585,
        RecastFoodTemplate = 10586,
        ReceiveDamageDescriptor = 10587,
        RecipeGroupTemplate = 10588,
        RecipeGroupTemplate_ItemTypeLimit = 10589,
        RecipeTemplate = 10590,
        RecipeTemplate_Item = 10591,
        Rectangle2DMetadata = 10592,
        RemainFishTimesDescriptor = 10593,
        /// <summary>
        /// RequirePetStar (10594) and PetMatesSkillTemplate_RequirePetStar (10510) are distinct
        /// kinds. Code that keeps only the part of a name after its underscore and looks that up
        /// would land on 10594 when it started from 10510.
        /// </summary>
        RequirePetStar = 10594,
        ResourceVisiblityParamMetadata = 10595,
        ResultExpress = 10596,
        RoleLocaleConfig = 10597,
        RoomAwardTemplate = 10598,
        RoomTemplate = 10599,
        RotateDescriptor = 10600,
        RotateToCharacterDescriptor = 10601,
        RotateToCharacterDurationDescriptor = 10602,
        RotateToPositionDescriptor = 10603,
        RunScriptDescriptor = 10604,
        SacrificeConfig = 10605,
        SacrificeConfig_SacrificeItemsConfig = 10606,
        SaleShopTemplate = 10607,
        SceneBigMemoryCacheConfig = 10608,
        SceneDataTemplate = 10609,
        ScreenFadeParamMetadata = 10610,
        SearchPlayerDescriptor = 10611,
        SearchTargetData = 10612,
        SearchTargetDescriptor = 10613,
        SecretRoomPointTemplate = 10614,
        /// <summary>
        /// Digits in names follow the same case-insensitive order. Sector2DMetadata (10615)
        /// precedes SectorCylinderMetadata (10616) because '2' has a lower code than 'c'.
        /// </summary>
        Sector2DMetadata = 10615,
        SectorCylinderMetadata = 10616,
        SelectSkillDescriptor = 10617,
        SelectSkillDescriptor_SkillData = 10618,
        SelectTargetData = 10619,
        SelectTargetDescriptor = 10620,
        SelectTargetPriorities = 10621,
        SeriesTemplate = 10622,
        SeriesTemplate_CareerItem = 10623,
        ServerConfig = 10624,
        ServerInformationTemplate = 10625,
        SetGuidePathUseableDescriptor = 10626,
        ShakeParamMetadata = 10627,
        ShowUIFightChaseMonsterDescriptor = 10628,
        ShowUISequenceTextDescriptor = 10629,
        SkillBonusTemplate = 10630,
        SkillCategoryConfig = 10631,
        /// <summary>
        /// SkillCategoryConfigItem has no underscore, unlike companion names such as
        /// SkillConfig_SkillCoreConfig. The enum treats both forms alike, as plain members with
        /// their own numbers.
        /// </summary>
        SkillCategoryConfigItem = 10632,
        SkillConfig = 10633,
        SkillConfig_PassiveSkillCoreConfig = 10634,
        SkillConfig_SkillCoreConfig = 10635,
        SkillConfig_TransSkillConfig = 10636,
        SkillCoreTemplate = 10637,
        SkillDisplayTemplate = 10638,
        SkillID = 10639,
        SkillInheritBlacklistConfig = 10640,
        SkillItem = 10641,
        SkillLevelGradesConfig = 10642,
        SkillLevelGradesConfig_SkillLevelGradesConfigItem = 10643,
        SkillMiscConfig = 10644,
        SkillRecommendTemplate = 10645,
        SkillRecommendTemplate_SkillCombineItem = 10646,
        SkillRecommendTemplate_SkillCombineItems = 10647,
        SkillReplaceTemplate = 10648,
        SkillReplaceTemplate_SkillReplaceInfo = 10649,
        SkillSlotUnlockLevelConfig = 10650,
        SkillSlotUnlockLevelConfig_CareerSlotLevelConfig = 10651,
        SkillSlotUnlockLevelConfig_SlotLevelConfig = 10652,
        SkillSwitchTemplate = 10653,
        SkillSwitchTemplate_CharacterStateCondition = 10654,
        SkillSwitchTemplate_MarkCondition = 10655,
        SkillSwitchTemplate_PoseCondition = 10656,
        SkillSwitchTemplate_SkillSwitchInfo = 10657,
        SmartSelectSkillDescriptor = 10658,
        SpawnStageUnitByGroupDescriptor = 10659,
        SpawnStageUnitByGroupDescriptor_GroupConfig = 10660,
        SpawnStageUnitDescriptor = 10661,
        SpellAdvancePropertyConfig = 10662,
        SpellAdvancePropertyConfig_SpellAdvancePropertyKeyConfig = 10663,
        SpellAdvancePropertyTemplate = 10664,
        SpellAdvancePropertyTemplate_PropertyStat = 10665,
        SpellAdvancePropertyTemplate_Stats = 10666,
        SpellBasicPropertyTemplate = 10667,
        SpellBookStarLevelGradesConfig = 10668,
        SpellBookStarLevelGradesConfig_SpellBookStarLevelGradesConfigItem = 10669,
        SpellResolveConfig = 10670,
        SpellResolveConfig_ResolveItem = 10671,
        SpellSkillBonusTemplate = 10672,
        SpellSkillBonusTemplate_ConfigItem = 10673,
        StageAchievementTemplate = 10674,
        StageAchievementTemplate_AchievementData = 10675,
        StageAffixElement = 10676,
        StageAudioMetadata = 10677,
        StageChaseTarget = 10678,
        StageIdentifier = 10679,
        StageLootConfig = 10680,
        StageLootConfig_StageLootItem = 10681,
        StageLootLevelConfig = 10682,
        StageLootLevelConfig_StageLootLevelItem = 10683,
        StageTemplate = 10684,
        StageUnitCreatedEventValue = 10685,
        StageUnitDestroyEventValue = 10686,
        StatRateTemplate = 10687,
        StatScalar = 10688,
        StatUp = 10689,
        StopCutSceneAnimDescriptor = 10690,
        StoryDialogConfig = 10691,
        StoryDialogDescriptor = 10692,
        StoryDialogIsPlayingDescriptor = 10693,
        StoryDialogTemplate = 10694,
        SubtitleParamMetadata = 10695,
        SuicideDescriptor = 10696,
        SummonInheritedTemplate = 10697,
        SummonPortalGateActionDescriptor = 10698,
        SwitchAnimationDescriptor = 10699,
        SwitchAudio2BossStateDescriptor = 10700,
        SwitchPetStageUnitDescriptor = 10701,
        SwitchSceneParamMetadata = 10702,
        TalkBubbleDescriptor = 10703,
        TalkBubbleMetadata = 10704,
        TalkBubbleMetadata_RandomBubbleItem = 10705,
        TalkBubbleTemplate = 10706,
        TalkParamMetadata = 10707,
        TargetAchievementTemplate = 10708,
        TargetStateDescriptor = 10709,
        TeamBattleDataTemplate = 10710,
        TemplateMonsterDeadDescriptor = 10711,
        /// <summary>
        /// TestPet (10712), TestPetsTemplate (10713) and TestPlayerTemplate (10714) each have a
        /// Section_ second name in the closing run. Each alias names its member directly, so
        /// renaming one of these three through the compiler carries the alias along.
        /// </summary>
        TestPet = 10712,
        TestPetsTemplate = 10713,
        TestPlayerTemplate = 10714,
        TimeControllerTemplate = 10715,
        TimelineCameraEventMetadata = 10716,
        TimelineExternalResourceEventMetadata = 10717,
        TimelineGadgetEventMetadata = 10718,
        TimelineGlobalControlEventMetadata = 10719,
        TimelineHeroEventMetadata = 10720,
        TimelineMonsterEventMetadata = 10721,
        TimelineNPCEventMetadata = 10722,
        TimelinePlayControlEventMetadata = 10723,
        TimelineStageEventMetadata = 10724,
        TimelineUIEventMetadata = 10725,
        TitleMovieConfig = 10726,
        TitleTemplate = 10727,
        TitleTemplate_StatItem = 10728,
        TouchSenseDescriptor = 10729,
        TowerBattleBaseTemplate = 10730,
        TrainingTutorialButtonTemplate = 10731,
        TrainingTutorialButtonTemplate_FuncStats = 10732,
        TrainingTutorialProcessTemplate = 10733,
        TrainingTutorialProcessTemplate_Bottom = 10734,
        TrainingTutorialProcessTemplate_Guide = 10735,
        TrainingTutorialProcessTemplate_Picture = 10736,
        TrainingTutorialProcessTemplate_PictureItem = 10737,
        TrainingTutorialProcessTemplate_StepStats = 10738,
        TrainingTutorialProcessTemplate_Top = 10739,
        TrainingTutorialTemplate = 10740,
        TranslateToPositionDescriptor = 10741,
        TriggerMultiEventFiredDescriptor = 10742,
        UIActivityFailedConfig = 10743,
        UIConnectLocaleConfig = 10744,
        UIFightWindowLocaleConfig = 10745,
        UIHpChangedNumberConfig = 10746,
        /// <summary>
        /// UIHpChangedNumberConfig (10746) and UIHPChangedNumberTemplate (10747) differ in the case
        /// of one letter before their endings. A reference in code must match the case exactly,
        /// while Enum.Parse with ignoreCase accepts either case of the stem and tells the two apart
        /// only by their endings.
        /// </summary>
        UIHPChangedNumberTemplate = 10747,
        UILevelConfig = 10748,
        UILevelLocaleConfig = 10749,
        UILevelParamConfig = 10750,
        UILoadingConfig = 10751,
        UILoadingConfig_LoadingImage = 10752,
        UILoadingLocaleConfig = 10753,
        UILoginLocaleConfig = 10754,
        UIMessageLocaleConfig = 10755,
        UIParamMetadata = 10756,
        UIPetCombineSkillDescAddTemplate = 10757,
        UIPetCombineSkillDescTemplate = 10758,
        UIPetLocaleConfig = 10759,
        UIReviveWindowConfig = 10760,
        UISceneTextLocaleConfig = 10761,
        UISettingsConfig = 10762,
        UISkillButtonWindowLocaleConfig = 10763,
        UISocketErrorCodeTemplate = 10764,
        UpActivityTemplate = 10765,
        UpdateUIFightChaseMonsterDescriptor = 10766,
        /// <summary>
        /// The numbers stop far below the ushort limit of 65535. Converting a larger int at run
        /// time in an unchecked context wraps it: 76303 becomes 76303 - 65536 = 10767 and reads as
        /// URI. A checked context throws OverflowException instead, and a constant above 65535
        /// written in this enum does not compile.
        /// </summary>
        URI = 10767,
        ViceStarActiveCondition = 10768,
        ViceStarCombineSkill = 10769,
        ViceStarCombineSkillAdd = 10770,
        ViceStarLevelStat = 10771,
        ViceStarPosition = 10772,
        VignettingParamMetadata = 10773,
        WaypointUnitMetadata = 10774,
        WaypointUnitTemplate = 10775,
        WeaponBagActionConfig = 10776,
        WeaponBagActionConfig_WeaponAction = 10777,
        WeaponItemConfig = 10778,
        WeaponItemModelTemplate = 10779,
        WeaponItemTemplate = 10780,
        WeaponItemTemplate_ModelInfo = 10781,
        WeaponPowerSkillLevelTemplate = 10782,
        WeaponPowerSkillLevelTemplate_ConfigItem = 10783,
        WordFilterConfig = 10784,
        WorldAchievementTemplate = 10785,
        WorldBossReviveDiamondConfig = 10786,
        WorldBossReviveDiamondConfig_WorldBossReviveDiamondConfigItem = 10787,
        WorldBossTemplate = 10788,
        WormholeEnableChangeDescriptor = 10789,
        WormholeExit = 10790,
        WormholeUnitMetadata = 10791,
        /// <summary>
        /// 10792, or 0x2A28, is the highest number in the enum, so the next kind for this block
        /// takes 10793. Casting an int with no member still compiles and runs: (MetadataType)10793
        /// has no name, Enum.IsDefined returns false for it, and ToString gives the digits "10793".
        /// Any reader of raw codes has to check definedness itself.
        /// </summary>
        WormholeUnitTemplate = 10792,
        /// <summary>
        /// 成就分类模板表
        /// </summary>
        AchievementCategoryTemplate = 1,
        /// <summary>
        /// 成就配置
        /// </summary>
        AchievementConfig = 2,
        /// <summary>
        /// 阶段奖励配置信息
        /// </summary>
        AchievementConfig_PhaseAwardConfig = 3,
        /// <summary>
        /// 成就-物品组模版数据
        /// </summary>
        AchievementItemGroupTemplate = 4,
        /// <summary>
        /// 成就-怪物组模版数据
        /// </summary>
        AchievementMonsterGroupTemplate = 5,
        /// <summary>
        /// 成就-宠物组模版数据
        /// </summary>
        AchievementPetGroupTemplate = 6,
        /// <summary>
        /// 成就-战技组模版数据
        /// </summary>
        AchievementSkillGroupTemplate = 7,
        /// <summary>
        /// 成就-关卡组模版数据
        /// </summary>
        AchievementStageGroupTemplate = 8,
        /// <summary>
        /// 成就模版数据
        /// </summary>
        AchievementTemplate = 9,
        /// <summary>
        /// 替换通告的语言
        /// </summary>
        AirTicketMsgConfig = 10,
        /// <summary>
        /// 随机属性
        /// </summary>
        AirTicketMsgConfig_MsgStat = 11,
        /// <summary>
        /// 候机厅模本
        /// </summary>
        AirTicketTemplate = 12,
        /// <summary>
        /// 时段配置
        /// </summary>
        AirTicketTemplate_AccessBar = 13,
        /// <summary>
        /// 个性化配置
        /// </summary>
        AirTicketTemplate_AccessType = 14,
        /// <summary>
        /// 炼金次数配置
        /// </summary>
        AlchemyCountConfig = 15,
        /// <summary>
        /// 消耗物品
        /// </summary>
        AlchemyCountConfig_ItemConfig = 16,
        /// <summary>
        /// 万宝书配置
        /// </summary>
        ArchiveConfig = 17,
        /// <summary>
        /// 万宝书碎片配置
        /// </summary>
        ArchiveConfig_ArchivePiece = 18,
        /// <summary>
        /// 竞技场奖励配置
        /// </summary>
        ArenaAwardConfig = 19,
        /// <summary>
        /// 奖励
        /// </summary>
        ArenaAwardConfig_Award = 20,
        /// <summary>
        /// 连胜奖励
        /// </summary>
        ArenaAwardConfig_StreakAward = 21,
        /// <summary>
        /// 竞技场次数购买配置
        /// </summary>
        ArenaTimesBuyConfig = 22,
        /// <summary>
        /// 购买次数价格
        /// </summary>
        ArenaTimesBuyConfig_Price = 23,
        /// <summary>
        /// 武库配置
        /// </summary>
        ArsenalConfig = 24,
        /// <summary>
        /// 未激活道具动效
        /// </summary>
        ArsenalConfig_Item = 25,
        /// <summary>
        /// 武器套等级
        /// </summary>
        ArsenalConfig_Level = 26,
        /// <summary>
        /// 可加属性特效
        /// </summary>
        ArsenalConfig_Property = 27,
        /// <summary>
        /// 武器展示架
        /// </summary>
        ArsenalConfig_WeaponRack = 28,
        /// <summary>
        /// 给予物品后出现的待处理物品模版
        /// </summary>
        AwardItemTempTemplate = 29,
        /// <summary>
        /// 地图资源掉落预览模版
        /// </summary>
        AwardPreviewMapWorkTemplate = 30,
        /// <summary>
        /// 掉落替代
        /// </summary>
        AwardPreviewMapWorkTemplate_Drop = 31,
        /// <summary>
        /// 幸运替代
        /// </summary>
        AwardPreviewMapWorkTemplate_Luck = 32,
        /// <summary>
        /// 神秘礼包预览模版
        /// </summary>
        AwardPreviewMysteryTemplate = 33,
        /// <summary>
        /// 随机项
        /// </summary>
        AwardPreviewMysteryTemplate_AwardPreviewItem = 34,
        /// <summary>
        /// 掉落预览随机数
        /// </summary>
        AwardPreviewRandomTemplate = 35,
        /// <summary>
        /// 通用掉落预览模版
        /// </summary>
        AwardPreviewTemplate = 36,
        /// <summary>
        /// 掉落项模板
        /// </summary>
        AwardPreviewTemplate_AwardPreviewItem = 37,
        /// <summary>
        /// 大赛配置
        /// </summary>
        ChampionshipConfig = 38,
        /// <summary>
        /// 各个分组
        /// </summary>
        ChampionshipConfig_TypeItemConfig = 39,
        /// <summary>
        /// 助威奖励配置
        /// </summary>
        ChampionshipSupportAwardConfig = 40,
        /// <summary>
        /// 助威物品配置
        /// </summary>
        ChampionshipSupportAwardConfig_ItemConfig = 41,
        /// <summary>
        /// 职业候机厅模版数据
        /// </summary>
        ClassAirTicketTemplate = 42,
        /// <summary>
        /// 时段配置
        /// </summary>
        ClassAirTicketTemplate_AccessBar = 43,
        /// <summary>
        /// 个性化配置
        /// </summary>
        ClassAirTicketTemplate_AccessType = 44,
        /// <summary>
        /// 图标配置
        /// </summary>
        CommonIconfig = 45,
        /// <summary>
        /// 独白剧情
        /// </summary>
        ConversationParagraph = 46,
        /// <summary>
        /// 独白句子
        /// </summary>
        ConversationSentence = 47,
        /// <summary>
        /// 谯予成就配置
        /// </summary>
        DailyAchievementConfig = 48,
        /// <summary>
        /// 成就配置
        /// </summary>
        DailyAchievementConfig_AchievementConfig = 49,
        /// <summary>
        /// 阶段奖励配置
        /// </summary>
        DailyAchievementConfig_PhaseAwardConfig = 50,
        /// <summary>
        /// 每日签到奖励配置
        /// </summary>
        DailyCheckinAwardConfig = 51,
        /// <summary>
        /// DailyCheckinAwardDayConfig
        /// </summary>
        DailyCheckinAwardConfig_DailyCheckinAwardDayItem = 52,
        /// <summary>
        /// DailyCheckinAwardConfig
        /// </summary>
        DailyCheckinAwardConfig_DailyCheckinAwardGroupItem = 53,
        /// <summary>
        /// 每日签到分组配置
        /// </summary>
        DailyCheckinGroupConfig = 54,
        /// <summary>
        /// DailyCheckinGroups
        /// </summary>
        DailyCheckinGroupConfig_DailyCheckinGroupConfigItem = 55,
        /// <summary>
        /// 余烬祭典相关配置数据
        /// </summary>
        EmberGamesConfig = 56,
        /// <summary>
        /// 每一场祭典的间隔
        /// </summary>
        EmberGamesConfig_EmberGamesConfigItem = 57,
        /// <summary>
        /// 小碎片商店兑换信息
        /// </summary>
        EquipPieceShopReflectionTemplate = 58,
        /// <summary>
        /// 商店数据
        /// </summary>
        EquipPieceShopReflectionTemplate_ReflectionData = 59,
        /// <summary>
        /// 浪信息
        /// </summary>
        FishHookWave = 60,
        /// <summary>
        /// 钓鱼结果配置表
        /// </summary>
        FishResultConfig = 61,
        /// <summary>
        /// 赌石商店配置
        /// </summary>
        GamblingShopConfig = 62,
        /// <summary>
        /// 刷新消耗
        /// </summary>
        GamblingShopConfig_ItemConfig = 63,
        /// <summary>
        /// 大战秘宝模版
        /// </summary>
        GuildWarChestTemplate = 64,
        /// <summary>
        /// 公会战配置
        /// </summary>
        GuildWarConfig = 65,
        /// <summary>
        /// 公会战事件模版
        /// </summary>
        GuildWarEventTemplate = 66,
        /// <summary>
        /// 落脚石效果加成模版
        /// </summary>
        GuildWarFootStoneTemplate = 67,
        /// <summary>
        /// 领地模版
        /// </summary>
        GuildWarTerritoryTemplate = 68,
        /// <summary>
        /// 遗珍属性表
        /// </summary>
        HeirloomActConfig = 69,
        /// <summary>
        /// 培养属性
        /// </summary>
        HeirloomActConfig_Stat = 70,
        /// <summary>
        /// 遗珍进阶
        /// </summary>
        HeirloomUpgradeConfig = 71,
        /// <summary>
        /// 属性加成
        /// </summary>
        HeirloomUpgradeConfig_Stat = 72,
        /// <summary>
        /// 图标纹理配置
        /// </summary>
        IconTextureConfig = 73,
        /// <summary>
        /// 邮件配置
        /// </summary>
        MailTemplate = 74,
        /// <summary>
        /// 邮件类型配置
        /// </summary>
        MailTypeTemplate = 75,
        /// <summary>
        /// 主城剧情对话模版
        /// </summary>
        MainCityStoryDialogTemplate = 76,
        /// <summary>
        /// 万宝书地图资源映射表
        /// </summary>
        MapWorkLevelReflectionConfig = 77,
        /// <summary>
        /// MapWorkLevelReflectionConfig_ItemConfig is 78, between MapWorkLevelReflectionConfig at
        /// 77 and MoneyExchangeConfig at 79, which keeps the low block free of gaps from 1 to 115.
        /// </summary>
        MapWorkLevelReflectionConfig_ItemConfig = 78,
        /// <summary>
        /// 万宝书兑换配置
        /// </summary>
        MoneyExchangeConfig = 79,
        /// <summary>
        /// 消耗物品
        /// </summary>
        MoneyExchangeConfig_ItemConfig = 80,
        /// <summary>
        /// 序幕步骤模版
        /// </summary>
        PrologueStepTemplate = 81,
        /// <summary>
        /// 序幕完成时的操作
        /// </summary>
        PrologueStepTemplate_PrologueFinishAction = 82,
        /// <summary>
        /// 随机商店配置
        /// </summary>
        RandomShopConfig = 83,
        /// <summary>
        /// 价格与货币类型Map,类型对应MoneyType表
        /// </summary>
        RandomShopConfig_ItemConfig = 84,
        /// <summary>
        /// 随机商店刷新消耗信息配置
        ///new x,int y --第i次刷新，消耗汉堡的值为mat[i]
        ///new x,string 商店类型  ，consumeType ，商店利用哪个位置的消耗表
        /// </summary>
        RandomShopRefreshCountConfig = 85,
        /// <summary>
        /// The summary above describes RandomShopRefreshCountConfig at 85 only; these two members
        /// follow it at 86 and 87. Like the rest of this block they have explicit numbers, so
        /// reordering these lines changes neither value.
        /// </summary>
        RandomShopRefreshCountConfig_RefreshItemConfig = 86,
        /// <summary>
        /// RandomShopTemplate follows at 88. A new kind for this block still goes after
        /// VIPStageResetConfig_StageResetItem and takes 116, and no member uses any number from 116
        /// to 9999.
        /// </summary>
        RandomShopRefreshCountConfig_ShopRefreshItemConfig = 87,
        /// <summary>
        /// 随机商店模版
        /// </summary>
        RandomShopTemplate = 88,
        /// <summary>
        /// 再锻镜连续失败时的规则
        /// </summary>
        RecastChanceTemplate = 89,
        /// <summary>
        /// 七日奖励配置
        /// </summary>
        SevenDayRewardConfig = 90,
        /// <summary>
        /// 7day
        /// </summary>
        SevenDayRewardConfig_SevenDayRewardConfigItem = 91,
        /// <summary>
        /// 独白句子
        /// </summary>
        SoliloquySentence = 92,
        /// <summary>
        /// 召唤配置
        /// </summary>
        SpecialCallConfig = 93,
        /// <summary>
        /// 碎片兑换
        /// </summary>
        SpecialCallConfig_SeriesInfo = 94,
        /// <summary>
        /// 宝箱信息，客户端用于构造对应的模型展示
        /// </summary>
        SpecialCallConfig_TreasureBoxItem = 95,
        /// <summary>
        /// 关卡鱼池模版
        /// </summary>
        StageFishPoolTemplate = 96,
        /// <summary>
        /// 星级奖励模版
        /// </summary>
        StarAwardTemplate = 97,
        /// <summary>
        /// 投镖配置
        /// </summary>
        ThrowDartConfig = 98,
        /// <summary>
        /// 价格
        /// </summary>
        ThrowDartConfig_ThrowDartPriceConfig = 99,
        /// <summary>
        /// 连续登陆展板配置
        /// </summary>
        UIContinueLoginConfig = 100,
        /// <summary>
        /// Day
        /// </summary>
        UIContinueLoginConfig_Day = 101,
        /// <summary>
        /// 钓鱼界面参数配置
        /// </summary>
        UIFishConfig = 102,
        /// <summary>
        /// 可交互物资源配置
        /// </summary>
        UIInteractLocaleConfig = 103,
        /// <summary>
        /// 游戏内更新相关配置
        /// </summary>
        UIUpdateConfig = 104,
        /// <summary>
        /// Vip配置
        /// </summary>
        VIPLevelConfig = 105,
        /// <summary>
        /// 每一个VIP的具体信息
        /// </summary>
        VIPLevelConfig_VIPLevelConfigItem = 106,
        /// <summary>
        /// 整个VIP特权系统的显示配置（界面参数）
        /// </summary>
        VIPPrivilegeShow = 107,
        /// <summary>
        /// 每一个等级的具体特权相关配置
        /// </summary>
        VIPPrivilegeShow_VIPLevelPrivilegeShow = 108,
        /// <summary>
        /// 每一个等级特权显示ICON配置
        /// </summary>
        VIPPrivilegeTemplate = 109,
        /// <summary>
        /// VIP会有特权功能，这个类里面存储了VIP特权功能开启配置信息
        /// </summary>
        VIPPrivilegeTemplate_VIPFuncConfig = 110,
        /// <summary>
        /// VIP奖励配置
        /// </summary>
        VIPRewardConfig = 111,
        /// <summary>
        /// VIP每日奖励
        /// </summary>
        VIPRewardConfig_VIPRewardConfigItem = 112,
        /// <summary>
        /// 首次领取奖励
        /// </summary>
        VIPRewardConfig_VIPRewardLevelConfigs = 113,
        /// <summary>
        /// VIP关卡次数恢复配置
        /// </summary>
        VIPStageResetConfig = 114,
        /// <summary>
        /// 关卡重置服务
        /// </summary>
        VIPStageResetConfig_StageResetItem = 115,
        /// <summary>
        /// Other spellings the metadata classes use for the numbers above.
        /// </summary>
        ActionPointConfigDef = ActionPointConfig,
        /// <summary>
        /// Each alias from here on gets its value by naming a member, not by a literal, so it
        /// follows that member. If ActionPointConfig_BuyActionPointConfig were renumbered, this
        /// alias, now 10004, would move with it. Deleting the target makes this line fail to
        /// compile. Every alias in this run points into the 10000 block.
        /// </summary>
        ActionPointConfigDef_buyActionPointConfig = ActionPointConfig_BuyActionPointConfig,
        /// <summary>
        /// BingfuTemplateDef_statUp is 10689, the value of StatUp. An alias's name need not
        /// resemble its target's, so a text search for StatUp does not find every use of 10689.
        /// </summary>
        BingfuTemplateDef_statUp = StatUp,
        /// <summary>
        /// CreateRoleConfigDef is 10156, the same value as CreateRoleConfig. Adding both as keys to
        /// a Dictionary&lt;MetadataType, T&gt; adds one key twice: Add throws ArgumentException,
        /// and the indexer silently overwrites the first entry.
        /// </summary>
        CreateRoleConfigDef = CreateRoleConfig,
        CreateRoleConfigDef_createActionConfig = CreateRoleConfig_CreateActionConfig,
        CreateRoleConfigDef_createCareerConfig = CreateRoleConfig_CreateCareerConfig,
        CreateRoleConfigDef_genderConfig = CreateRoleConfig_GenderConfig,
        /// <summary>
        /// Despite its shorter spelling, CreateRoleConfigDef_iConfig is 10160,
        /// CreateRoleConfig_IconConfig. Go by the member named on the right, not by the alias text.
        /// </summary>
        CreateRoleConfigDef_iConfig = CreateRoleConfig_IconConfig,
        CreateRoleConfigDef_transformConfig = CreateRoleConfig_TransformConfig,
        CreateRoleEquipConfigDef = CreateRoleEquipConfig,
        CreateRoleEquipConfigDef_careerEquipConfig = CreateRoleEquipConfig_CareerEquipConfig,
        CreateRoleEquipConfigDef_equipConfig = CreateRoleEquipConfig_EquipConfig,
        /// <summary>
        /// These nine Def names mirror the Element members one to one, from 10182 to 10190,
        /// including ElementRuneTemplateDef_runeDetail at 10185.
        /// </summary>
        ElementMaxLevelTemplateDef = ElementMaxLevelTemplate,
        ElementRuneSkillTemplateDef = ElementRuneSkillTemplate,
        ElementRuneTemplateDef = ElementRuneTemplate,
        ElementRuneTemplateDef_runeDetail = ElementRuneTemplate_RuneDetail,
        ElementStrengthenTemplateDef = ElementStrengthenTemplate,
        ElementSymbolTemplateDef = ElementSymbolTemplate,
        ElementTemplateDef = ElementTemplate,
        ElementUnlockTemplateDef = ElementUnlockTemplate,
        ElementUpgradeTemplateDef = ElementUpgradeTemplate,
        /// <summary>
        /// LightRender and LightResourcePath drop the Metadata suffix of their targets, 10360 and
        /// 10361. Parsing "LightRender" or "LightRenderMetadata" gives the same value.
        /// </summary>
        LightRender = LightRenderMetadata,
        LightResourcePath = LightResourcePathMetadata,
        /// <summary>
        /// These five names cover 10534 to 10538, the PetUpgrade members, with lower-case
        /// companions after the underscore.
        /// </summary>
        PetUpgradeGradationTemplateDef = PetUpgradeGradationTemplate,
        PetUpgradeGradationTemplateDef_gradationUpFishGroup = PetUpgradeGradationTemplate_GradationUpFishGroup,
        PetUpgradeLevelTemplateDef = PetUpgradeLevelTemplate,
        PetUpgradeStarTemplateDef = PetUpgradeStarTemplate,
        PetUpgradeStarTemplateDef_petUpgradeStar = PetUpgradeStarTemplate_PetUpgradeStar,
        /// <summary>
        /// PhoneTypeConfigDef and its companion are 10539 and 10540; PlatformNameConfigDef and its
        /// companion are 10541 and 10542.
        /// </summary>
        PhoneTypeConfigDef = PhoneTypeConfig,
        PhoneTypeConfigDef_phoneDetail = PhoneTypeConfig_PhoneDetail,
        PlatformNameConfigDef = PlatformNameConfig,
        PlatformNameConfigDef_platformName = PlatformNameConfig_PlatformName,
        /// <summary>
        /// The aliases here are not listed in their targets' numeric order.
        /// PlayerPetResonanceConfigDef is 10549, PlayerPetResonancePet names PlayerPetResonance at
        /// 10548, and PlayerPetResonanceStatTemplateDef is 10550.
        /// </summary>
        PlayerPetResonanceConfigDef = PlayerPetResonanceConfig,
        PlayerPetResonancePet = PlayerPetResonance,
        PlayerPetResonanceStatTemplateDef = PlayerPetResonanceStatTemplate,
        /// <summary>
        /// MetaType_CameraPose is 10074. MetaType_GuidePath is GuidePathMetadata at 10302, not
        /// GuidePathListMetadata at 10301.
        /// </summary>
        MetaType_CameraPose = CameraPose,
        MetaType_GuidePath = GuidePathMetadata,
        /// <summary>
        /// The ten Section_ names map to scattered members, from HostPlayerInfoConfig at 10333 to
        /// WormholeUnitMetadata at 10791. Their shared prefix does not make their numbers adjacent,
        /// so no range check picks them out.
        /// </summary>
        Section_HostPlayerInfo = HostPlayerInfoConfig,
        Section_NormalMonsterMetadata = NormalMonsterMetadata,
        Section_PalletUnitMetadata = PalletUnitMetadata,
        Section_RareMonsterMetadata = RareMonsterMetadata,
        Section_TestPet = TestPet,
        Section_TestPetsTemplate = TestPetsTemplate,
        /// <summary>
        /// Section_TestPlayer is 10714, TestPlayerTemplate; no member is named TestPlayer.
        /// Section_TestPet at 10712 does match TestPet by name.
        /// </summary>
        Section_TestPlayer = TestPlayerTemplate,
        Section_WaypointUnitMetadata = WaypointUnitMetadata,
        /// <summary>
        /// Section_WormholeExit and Section_WormholeUnitMetadata point at 10790 and 10791.
        /// WormholeUnitTemplate at 10792 has no second name.
        /// </summary>
        Section_WormholeExit = WormholeExit,
        /// <summary>
        /// A new alias written here can name any member and will compile, even one other than
        /// intended. Check the number it resolves to against the target it is meant to spell.
        /// </summary>
        Section_WormholeUnitMetadata = WormholeUnitMetadata,
	}
}
