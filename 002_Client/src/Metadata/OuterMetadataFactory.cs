/*
 * Builds a table that maps class names in the Metadata namespace to MetaCreator objects. Each key
 * is the namespace-qualified class name, with '+' joining a nested class to its outer class. Each
 * value is made from an integer id and a parameterless lambda that constructs that class. The one
 * private static method allocates a fresh Dictionary, registers the types with one Add call apiece
 * and returns it, so no state is kept between calls and the caller owns the result. Entries are
 * listed in alphabetical order of key, ignoring case, and their ids count up by one from 10000 in
 * that order. Because Dictionary.Add rejects a repeated key, a duplicated name makes the call
 * throw before any table is returned.
 */
using System;
using System.Collections.Generic;

namespace Metadata
{
    internal partial class OuterMetadataFactory
    {
        // type (namespace + name)
        private static Dictionary<string, MetaCreator> _GetLookupTableByName()
        {
            // The dictionary gets no initial capacity and the default string comparer, so keys are
            // compared ordinally and with case, and the table grows by rehashing as the nearly 800
            // entries go in. It is a local that is only returned at the end, so a call that fails
            // partway leaves no partial table anywhere. Everything added before the failure is
            // dropped along with the exception.
            var lookupTable = new Dictionary<string, MetaCreator>();

            // Each MetaCreator is built here, at registration, but its lambda only stores the
            // construction. The lambda body, and so the AccelerationConfig constructor, runs each
            // time the delegate is invoked, never during Add. Filling the table therefore builds
            // no metadata objects, and a constructor that throws surfaces at that later
            // invocation. This first entry takes 10000, the base from which the ids in this
            // listing count upward.
            lookupTable.Add("Metadata.AccelerationConfig", new MetaCreator(10000, () => new AccelerationConfig()));
            // Keys are matched with case and must carry the 'Metadata.' prefix.
            // 'AccountLocaleConfig' and 'metadata.accountlocaleconfig' both miss, while
            // 'Metadata.AccountLocaleConfig' returns the creator with id 10001. The compiler never
            // checks the key text against the type in the lambda, so renaming the class updates
            // the new-expression but leaves this string unchanged until it is edited by hand.
            lookupTable.Add("Metadata.AccountLocaleConfig", new MetaCreator(10001, () => new AccountLocaleConfig()));
            lookupTable.Add("Metadata.ActionDotStatisticsDescriptor", new MetaCreator(10002, () => new ActionDotStatisticsDescriptor()));
            lookupTable.Add("Metadata.ActionPointConfig", new MetaCreator(10003, () => new ActionPointConfig()));
            // A nested class is keyed as Outer+Inner, the form Type.FullName reports for nested
            // types, while the lambda reaches the same class as Outer.Inner. A key written with a
            // dot would match no FullName. The outer ActionPointConfig holds 10003 and its nested
            // BuyActionPointConfig the next id, 10004. Nested keys land right after their outer
            // key because '+' sorts before any letter.
            lookupTable.Add("Metadata.ActionPointConfig+BuyActionPointConfig", new MetaCreator(10004, () => new ActionPointConfig.BuyActionPointConfig()));
            lookupTable.Add("Metadata.ActivityAwardTemplate", new MetaCreator(10005, () => new ActivityAwardTemplate()));
            lookupTable.Add("Metadata.ActivityBaseTemplate", new MetaCreator(10006, () => new ActivityBaseTemplate()));
            // Splitting an Add over several lines changes nothing at run time; it is the same
            // two-argument call as the one-line entries. ActivityChargeTemplate still takes the
            // next id, 10007, after ActivityBaseTemplate's 10006.
            lookupTable.Add("Metadata.ActivityChargeTemplate",

            new MetaCreator(10007, () => new ActivityChargeTemplate())
                );
            // ActivityMonsterScoreTemplate, 10008, follows ActivityChargeTemplate, 10007, since
            // 'ActivityC' sorts before 'ActivityM'. The sorted listing helps a reader find an
            // entry by eye; the Dictionary itself neither needs nor keeps any order.
            lookupTable.Add("Metadata.ActivityMonsterScoreTemplate",

            new MetaCreator(10008, () => new ActivityMonsterScoreTemplate())
                );
            // ActivityOpenDateTemplate gets 10009 and ActivityOpenTimeControl 10010. The two keys
            // share 'ActivityOpen' and are ordered by the next differing letter, 'D' before 'T',
            // which is also the order of their ids.
            lookupTable.Add("Metadata.ActivityOpenDateTemplate", new MetaCreator(10009, () => new ActivityOpenDateTemplate()));
            lookupTable.Add("Metadata.ActivityOpenTimeControl", new MetaCreator(10010, () => new ActivityOpenTimeControl()));
            lookupTable.Add("Metadata.ActivityStageLootLevelConfig", new MetaCreator(10011, () => new ActivityStageLootLevelConfig()));
            // ActivityStageLootLevelConfig+ActivityStageLootLevelItem is a different key, for a
            // different nested class, from StageLootLevelConfig+StageLootLevelItem at 10683.
            // Lookup uses the whole string, so a shared suffix causes no clash; only an exact
            // repeat of a full key makes Add throw ArgumentException.
            lookupTable.Add("Metadata.ActivityStageLootLevelConfig+ActivityStageLootLevelItem",

            new MetaCreator(10012, () => new ActivityStageLootLevelConfig.ActivityStageLootLevelItem())
                );
            lookupTable.Add("Metadata.ActivityStageTemplate", new MetaCreator(10013, () => new ActivityStageTemplate()));
            // ActorData's id 10014 is 10000 plus the fourteen entries above it. The multi-line
            // entries at 10007, 10008 and 10012 count like any other, so an id can be checked by
            // counting entries from the top of the method.
            lookupTable.Add("Metadata.ActorData", new MetaCreator(10014, () => new ActorData()));
            lookupTable.Add("Metadata.AdvanceAttributeData", new MetaCreator(10015, () => new AdvanceAttributeData()));
            lookupTable.Add("Metadata.AdvancePresentData", new MetaCreator(10016, () => new AdvancePresentData()));
            lookupTable.Add("Metadata.AfficheTemplate", new MetaCreator(10017, () => new AfficheTemplate()));
            lookupTable.Add("Metadata.AffixAttribute", new MetaCreator(10018, () => new AffixAttribute()));
            lookupTable.Add("Metadata.AffixTemplate", new MetaCreator(10019, () => new AffixTemplate()));
            // The listing order ignores case. 'AIChangeTarget' follows 'AffixTemplate' because 'f'
            // precedes 'i' once both are lowered, although in ordinal order the uppercase 'I'
            // would sort before 'f'. Each id is a literal written beside its key, so moving a line
            // would not change what any key maps to.
            lookupTable.Add("Metadata.AIChangeTarget", new MetaCreator(10020, () => new AIChangeTarget()));
            lookupTable.Add("Metadata.AIDescriptor", new MetaCreator(10021, () => new AIDescriptor()));
            lookupTable.Add("Metadata.AIStateDescriptor", new MetaCreator(10022, () => new AIStateDescriptor()));
            lookupTable.Add("Metadata.AISubFSMDescriptor", new MetaCreator(10023, () => new AISubFSMDescriptor()));
            lookupTable.Add("Metadata.AITemplate", new MetaCreator(10024, () => new AITemplate()));
            lookupTable.Add("Metadata.AnimationBossTemplate", new MetaCreator(10025, () => new AnimationBossTemplate()));
            lookupTable.Add("Metadata.AnimationConfig", new MetaCreator(10026, () => new AnimationConfig()));
            // AnimCameraEffectCurveMetadata, 10027, follows AnimationConfig, 10026, because
            // without case 'Anima' precedes 'AnimC'. The Dictionary checks keys for repeats but
            // never looks at ids, so two entries carrying the same id would both be accepted
            // without complaint.
            lookupTable.Add("Metadata.AnimCameraEffectCurveMetadata", new MetaCreator(10027, () => new AnimCameraEffectCurveMetadata()));
            lookupTable.Add("Metadata.AnimCameraPropertyMetadata", new MetaCreator(10028, () => new AnimCameraPropertyMetadata()));
            lookupTable.Add("Metadata.AnimCareerMetaDataConfig", new MetaCreator(10029, () => new AnimCareerMetaDataConfig()));
            lookupTable.Add("Metadata.AnimCurveRoundFeatureMetadata", new MetaCreator(10030, () => new AnimCurveRoundFeatureMetadata()));
            lookupTable.Add("Metadata.AnimCurveSpeedFeatureMetadata", new MetaCreator(10031, () => new AnimCurveSpeedFeatureMetadata()));
            // The lambda returns a new AnimFloatCurveMetadata on each invocation. Two calls
            // through this creator yield two separate objects, so changing one leaves the other,
            // and any later one, untouched.
            lookupTable.Add("Metadata.AnimFloatCurveMetadata",
            new MetaCreator(10032, () => new AnimFloatCurveMetadata())
                );
            // AnimKeyFrame_CameraEffectParam, 10033, and AnimKeyFrame_Float, 10034, keep the
            // underscore from their class names. An underscore is an ordinary character in the key
            // and must appear in any lookup string that is meant to find them.
            lookupTable.Add("Metadata.AnimKeyFrame_CameraEffectParam",
            new MetaCreator(10033, () => new AnimKeyFrame_CameraEffectParam())
                );
            lookupTable.Add("Metadata.AnimKeyFrame_Float", new MetaCreator(10034, () => new AnimKeyFrame_Float()));
            lookupTable.Add("Metadata.AnimKeyFrame_Vector3", new MetaCreator(10035, () => new AnimKeyFrame_Vector3()));
            lookupTable.Add("Metadata.AnimPreloadData", new MetaCreator(10036, () => new AnimPreloadData()));
            lookupTable.Add("Metadata.AnimPreloadTemplate", new MetaCreator(10037, () => new AnimPreloadTemplate()));
            lookupTable.Add("Metadata.AnimTemplateMetadata", new MetaCreator(10038, () => new AnimTemplateMetadata()));
            // AnimTransformPropertyMetadata (10039) and AnimUnitPropertyMetadata (10041) share the
            // ending PropertyMetadata but are unrelated keys. 'AnimT' sorts before 'AnimU', and
            // AnimUnitMetadata, 10040, falls between them because 'AnimUnitM' sorts ahead of
            // 'AnimUnitP'.
            lookupTable.Add("Metadata.AnimTransformPropertyMetadata",

            new MetaCreator(10039, () => new AnimTransformPropertyMetadata())
                );
            lookupTable.Add("Metadata.AnimUnitMetadata", new MetaCreator(10040, () => new AnimUnitMetadata()));
            lookupTable.Add("Metadata.AnimUnitPropertyMetadata", new MetaCreator(10041, () => new AnimUnitPropertyMetadata()));
            lookupTable.Add("Metadata.AnimVector3CurveMetadata",
            new MetaCreator(10042, () => new AnimVector3CurveMetadata())
                );
            lookupTable.Add("Metadata.AnyPlayerInViewFieldDescriptor", new MetaCreator(10043, () => new AnyPlayerInViewFieldDescriptor()));
            lookupTable.Add("Metadata.AnyTargetInViewFieldDescriptor", new MetaCreator(10044, () => new AnyTargetInViewFieldDescriptor()));
            lookupTable.Add("Metadata.ApplicationConfig", new MetaCreator(10045, () => new ApplicationConfig()));
            // ApplyLightRenderDescriptor, 10046, AreaUnitMetadata, 10047, and AreaUnitTemplate,
            // 10048, show that Descriptor, Metadata, Template and Config classes share one
            // numbering. Neighbouring ids reflect neighbouring names only, not any grouping by
            // kind.
            lookupTable.Add("Metadata.ApplyLightRenderDescriptor",

            new MetaCreator(10046, () => new ApplyLightRenderDescriptor())
                );
            lookupTable.Add("Metadata.AreaUnitMetadata", new MetaCreator(10047, () => new AreaUnitMetadata()));
            lookupTable.Add("Metadata.AreaUnitTemplate", new MetaCreator(10048, () => new AreaUnitTemplate()));
            lookupTable.Add("Metadata.ArenaPetGroupConfig", new MetaCreator(10049, () => new ArenaPetGroupConfig()));
            // ArenaPetGroupConfig+GroupConfig (10050) and
            // SpawnStageUnitByGroupDescriptor+GroupConfig (10660) are two nested classes with the
            // simple name GroupConfig. Including the outer class in the key keeps them apart.
            // Keyed by simple name alone, both would read 'GroupConfig' and the second Add would
            // throw ArgumentException.
            lookupTable.Add("Metadata.ArenaPetGroupConfig+GroupConfig", new MetaCreator(10050, () => new ArenaPetGroupConfig.GroupConfig()));
            lookupTable.Add("Metadata.ArenaRobotIndexConfig", new MetaCreator(10051, () => new ArenaRobotIndexConfig()));
            lookupTable.Add("Metadata.ArenaRobotIndexConfig+IndexItem",

            new MetaCreator(10052, () => new ArenaRobotIndexConfig.IndexItem())
                );
            lookupTable.Add("Metadata.ArenaRobotTemplate", new MetaCreator(10053, () => new ArenaRobotTemplate()));
            lookupTable.Add("Metadata.ArenaSparringTemplate", new MetaCreator(10054, () => new ArenaSparringTemplate()));
            // Three keys cover classes whose simple name is SkillConfig:
            // ArenaSparringTemplate+SkillConfig at 10055, GuildTechSkillTemplate+SkillConfig at
            // 10314 and the top-level SkillConfig at 10633. The top-level one is keyed plainly as
            // 'Metadata.SkillConfig'; the nested ones put their outer class before the '+'.
            lookupTable.Add("Metadata.ArenaSparringTemplate+SkillConfig",

            new MetaCreator(10055, () => new ArenaSparringTemplate.SkillConfig())
                );
            lookupTable.Add("Metadata.ArmorItemConfig", new MetaCreator(10056, () => new ArmorItemConfig()));
            lookupTable.Add("Metadata.ArmorItemModelTemplate", new MetaCreator(10057, () => new ArmorItemModelTemplate()));
            lookupTable.Add("Metadata.ArmorItemTemplate", new MetaCreator(10058, () => new ArmorItemTemplate()));
            lookupTable.Add("Metadata.AttachParamMetadata", new MetaCreator(10059, () => new AttachParamMetadata()));
            lookupTable.Add("Metadata.AttrGroupTemplate", new MetaCreator(10060, () => new AttrGroupTemplate()));
            // AttrGroupTemplate+CareerConfig (10061) and
            // EquipEnhanceAttrGroupTemplate+CareerConfig (10204) differ only in the outer-class
            // part. The nested CareerConfig and StatItem follow their outer AttrGroupTemplate,
            // 10060, as 10061 and 10062, the same pattern seen wherever an outer class has nested
            // entries.
            lookupTable.Add("Metadata.AttrGroupTemplate+CareerConfig", new MetaCreator(10061, () => new AttrGroupTemplate.CareerConfig()));
            lookupTable.Add("Metadata.AttrGroupTemplate+StatItem", new MetaCreator(10062, () => new AttrGroupTemplate.StatItem()));
            lookupTable.Add("Metadata.AutoFightMoveDescriptor", new MetaCreator(10063, () => new AutoFightMoveDescriptor()));
            lookupTable.Add("Metadata.AutoUseItemConfig", new MetaCreator(10064, () => new AutoUseItemConfig()));
            lookupTable.Add("Metadata.AutoUsingGmCmdConfig", new MetaCreator(10065, () => new AutoUsingGmCmdConfig()));
            lookupTable.Add("Metadata.AwardTemplate", new MetaCreator(10066, () => new AwardTemplate()));
            lookupTable.Add("Metadata.AwardTemplate+ItemAward", new MetaCreator(10067, () => new AwardTemplate.ItemAward()));
            lookupTable.Add("Metadata.BackToBirthPointDescriptor", new MetaCreator(10068, () => new BackToBirthPointDescriptor()));
            // BirthPointDistanceExceedDescriptor (10069), MainTargetDistanceExceedDescriptor
            // (10374) and OnDistanceExceedDescriptor (10447) share an ending. They are separate
            // top-level classes with separate keys, spread far apart because the sort goes by
            // leading letters.
            lookupTable.Add("Metadata.BirthPointDistanceExceedDescriptor",

            new MetaCreator(10069, () => new BirthPointDistanceExceedDescriptor())
                );
            // The change of initial letter brings no jump in ids: BloomEffectParamMetadata takes
            // 10070 and the C entries carry on at one per entry, with CameraTemplate at 10075.
            lookupTable.Add("Metadata.BloomEffectParamMetadata", new MetaCreator(10070, () => new BloomEffectParamMetadata()));
            lookupTable.Add("Metadata.CameraAreaUnitMetadata", new MetaCreator(10071, () => new CameraAreaUnitMetadata()));
            lookupTable.Add("Metadata.CameraAreaUnitTemplate", new MetaCreator(10072, () => new CameraAreaUnitTemplate()));
            lookupTable.Add("Metadata.CameraMetadata", new MetaCreator(10073, () => new CameraMetadata()));
            lookupTable.Add("Metadata.CameraPose", new MetaCreator(10074, () => new CameraPose()));
            lookupTable.Add("Metadata.CameraTemplate", new MetaCreator(10075, () => new CameraTemplate()));
            lookupTable.Add("Metadata.CareerSkillBonusTemplate", new MetaCreator(10076, () => new CareerSkillBonusTemplate()));
            lookupTable.Add("Metadata.CareerSkillButtonLocaleConfig",

            new MetaCreator(10077, () => new CareerSkillButtonLocaleConfig())
                );
            lookupTable.Add("Metadata.CareerSkillCategoryConfig", new MetaCreator(10078, () => new CareerSkillCategoryConfig()));
            // The Cast entries from CastNormalAttackDescriptor, 10079, to CastSkillEventValue,
            // 10082, sort by what follows 'Cast'. 'N' comes before 'P', then 'SkillD' before
            // 'SkillE'.
            lookupTable.Add("Metadata.CastNormalAttackDescriptor", new MetaCreator(10079, () => new CastNormalAttackDescriptor()));
            lookupTable.Add("Metadata.CastPetCombineSkillDescriptor", new MetaCreator(10080, () => new CastPetCombineSkillDescriptor()));
            lookupTable.Add("Metadata.CastSkillDescriptor", new MetaCreator(10081, () => new CastSkillDescriptor()));
            lookupTable.Add("Metadata.CastSkillEventValue", new MetaCreator(10082, () => new CastSkillEventValue()));
            lookupTable.Add("Metadata.ChangeAIStateDescriptor", new MetaCreator(10083, () => new ChangeAIStateDescriptor()));
            lookupTable.Add("Metadata.ChangeAIStrategyDescriptor", new MetaCreator(10084, () => new ChangeAIStrategyDescriptor()));
            lookupTable.Add("Metadata.ChangeCampDescriptor", new MetaCreator(10085, () => new ChangeCampDescriptor()));
            lookupTable.Add("Metadata.ChangeModelParamMetadata", new MetaCreator(10086, () => new ChangeModelParamMetadata()));
            lookupTable.Add("Metadata.ChangeMoveStatusParamMetadata",

            new MetaCreator(10087, () => new ChangeMoveStatusParamMetadata())
                );
            lookupTable.Add("Metadata.ChangeNamedCounterDescriptor", new MetaCreator(10088, () => new ChangeNamedCounterDescriptor()));
            lookupTable.Add("Metadata.ChangePalletStateDescriptor", new MetaCreator(10089, () => new ChangePalletStateDescriptor()));
            lookupTable.Add("Metadata.ChangeStateParamMetadata", new MetaCreator(10090, () => new ChangeStateParamMetadata()));
            lookupTable.Add("Metadata.ChangeTutorialStatusDescriptor",

            new MetaCreator(10091, () => new ChangeTutorialStatusDescriptor())
                );
            // CharacterDataDescriptor, 10092, and its nested CharacterAttribute, 10093, show the
            // pairing across lines. The outer key is registered first and the nested key
            // immediately after. The nested lambda is written
            // CharacterDataDescriptor.CharacterAttribute so that it reaches the inner class
            // through its outer one.
            lookupTable.Add("Metadata.CharacterDataDescriptor",
            new MetaCreator(10092, () => new CharacterDataDescriptor())
                );
            lookupTable.Add("Metadata.CharacterDataDescriptor+CharacterAttribute",

            new MetaCreator(10093, () => new CharacterDataDescriptor.CharacterAttribute())
                );
            lookupTable.Add("Metadata.CharacterDataGain",
            new MetaCreator(10094, () => new CharacterDataGain())
                );
            // CharacterFSMStateDescriptor sorts after CharacterDataGain because, without case,
            // 'characterf' follows 'characterd'. Its id 10095 is three past
            // CharacterDataDescriptor's 10092; the two entries between are the nested
            // CharacterAttribute and CharacterDataGain.
            lookupTable.Add("Metadata.CharacterFSMStateDescriptor", new MetaCreator(10095, () => new CharacterFSMStateDescriptor()));
            lookupTable.Add("Metadata.CharacterMarkStatusDescriptor", new MetaCreator(10096, () => new CharacterMarkStatusDescriptor()));
            lookupTable.Add("Metadata.ChargeConfig", new MetaCreator(10097, () => new ChargeConfig()));
            lookupTable.Add("Metadata.ChargeConfig+Card", new MetaCreator(10098, () => new ChargeConfig.Card()));
            lookupTable.Add("Metadata.ChargeConfig+SeasonCard", new MetaCreator(10099, () => new ChargeConfig.SeasonCard()));
            lookupTable.Add("Metadata.ChargeTemplate", new MetaCreator(10100, () => new ChargeTemplate()));
            lookupTable.Add("Metadata.ChatConfig", new MetaCreator(10101, () => new ChatConfig()));
            lookupTable.Add("Metadata.ChatEmotionConfig", new MetaCreator(10102, () => new ChatEmotionConfig()));
            lookupTable.Add("Metadata.ChatEmotionConfig+EmotionConfigItem",

            new MetaCreator(10103, () => new ChatEmotionConfig.EmotionConfigItem())
                );
            // ChatSysMsgPrefixTemplate, 10104, precedes ChatSysMsgTemplate, 10105, because after
            // the shared 'ChatSysMsg' the letter 'P' sorts before 'T'.
            lookupTable.Add("Metadata.ChatSysMsgPrefixTemplate",

            new MetaCreator(10104, () => new ChatSysMsgPrefixTemplate())
                );
            lookupTable.Add("Metadata.ChatSysMsgTemplate", new MetaCreator(10105, () => new ChatSysMsgTemplate()));
            lookupTable.Add("Metadata.ChatTimesTemplate", new MetaCreator(10106, () => new ChatTimesTemplate()));
            lookupTable.Add("Metadata.CheatToolBlacklistConfig", new MetaCreator(10107, () => new CheatToolBlacklistConfig()));
            lookupTable.Add("Metadata.CheckSkillChargingTimeDescriptor",

            new MetaCreator(10108, () => new CheckSkillChargingTimeDescriptor())
                );
            lookupTable.Add("Metadata.CheckSkillDescriptor", new MetaCreator(10109, () => new CheckSkillDescriptor()));
            lookupTable.Add("Metadata.CheckSkillPressTimeDescriptor",

            new MetaCreator(10110, () => new CheckSkillPressTimeDescriptor())
                );
            lookupTable.Add("Metadata.CheckSkillTypeDescriptor", new MetaCreator(10111, () => new CheckSkillTypeDescriptor()));
            lookupTable.Add("Metadata.Circle2DMetadata", new MetaCreator(10112, () => new Circle2DMetadata()));
            lookupTable.Add("Metadata.ClearEngineerMagicPointDescriptor",

            new MetaCreator(10113, () => new ClearEngineerMagicPointDescriptor())
                );
            lookupTable.Add("Metadata.ClientConfig", new MetaCreator(10114, () => new ClientConfig()));
            // ClientConfig+ActionPointConfig, 10115, and the top-level ActionPointConfig, 10003,
            // name different classes. Inside the lambda the nested one must be written
            // ClientConfig.ActionPointConfig. The bare name would bind to the top-level class in
            // the Metadata namespace, and the key would then map to a different type without any
            // compiler error.
            lookupTable.Add("Metadata.ClientConfig+ActionPointConfig", new MetaCreator(10115, () => new ClientConfig.ActionPointConfig()));
            lookupTable.Add("Metadata.ClientConfig+BattleAIContainer", new MetaCreator(10116, () => new ClientConfig.BattleAIContainer()));
            // ClientConfig+CampIndicatorModelConfig, 10117, has a long and unique inner name, yet
            // its key still needs the 'ClientConfig+' part. The table has no entry for the inner
            // name alone, so 'Metadata.CampIndicatorModelConfig' finds nothing.
            lookupTable.Add("Metadata.ClientConfig+CampIndicatorModelConfig",

            new MetaCreator(10117, () => new ClientConfig.CampIndicatorModelConfig())
                );
            lookupTable.Add("Metadata.ClientConfig+CareerAudioConfig", new MetaCreator(10118, () => new ClientConfig.CareerAudioConfig()));
            lookupTable.Add("Metadata.ClientConfig+DroppedItemMotion", new MetaCreator(10119, () => new ClientConfig.DroppedItemMotion()));
            lookupTable.Add("Metadata.ClientConfig+EngineerOverloadConfig",

            new MetaCreator(10120, () => new ClientConfig.EngineerOverloadConfig())
                );
            lookupTable.Add("Metadata.ClientConfig+ExplorationLevel", new MetaCreator(10121, () => new ClientConfig.ExplorationLevel()));
            lookupTable.Add("Metadata.ClientConfig+GameAudioDistConfig",

            new MetaCreator(10122, () => new ClientConfig.GameAudioDistConfig())
                );
            lookupTable.Add("Metadata.ClientConfig+GoldHeapConfig", new MetaCreator(10123, () => new ClientConfig.GoldHeapConfig()));
            // ClientConfig+IconConfig here and CreateRoleConfig+IconConfig at 10160 are two nested
            // IconConfig classes. Their keys differ before the '+', and each lambda qualifies the
            // inner name with its own outer class, so each creator builds the IconConfig belonging
            // to its outer type.
            lookupTable.Add("Metadata.ClientConfig+IconConfig", new MetaCreator(10124, () => new ClientConfig.IconConfig()));
            lookupTable.Add("Metadata.ClientConfig+LootModelOffset", new MetaCreator(10125, () => new ClientConfig.LootModelOffset()));
            lookupTable.Add("Metadata.ClientConfig+ModelInfo", new MetaCreator(10126, () => new ClientConfig.ModelInfo()));
            lookupTable.Add("Metadata.ClientConfig+Offset", new MetaCreator(10127, () => new ClientConfig.Offset()));
            lookupTable.Add("Metadata.ClientConfig+PassiveEffectSFXEventConfig",

            new MetaCreator(10128, () => new ClientConfig.PassiveEffectSFXEventConfig())
                );
            lookupTable.Add("Metadata.ClientConfig+PlayerAIContainer", new MetaCreator(10129, () => new ClientConfig.PlayerAIContainer()));
            // The ClientConfig block runs from the outer class at 10114 to WingsModelConfig at
            // 10137: twenty-four ids, one for ClientConfig itself and twenty-three for its nested
            // classes. The nested entries are ordered by inner name, so PlayerAIContainer, 10129,
            // precedes PlayerReviveCastSkill, 10130, because 'PlayerA' sorts before 'PlayerR'.
            lookupTable.Add("Metadata.ClientConfig+PlayerReviveCastSkill",

            new MetaCreator(10130, () => new ClientConfig.PlayerReviveCastSkill())
                );
            lookupTable.Add("Metadata.ClientConfig+PotionConfig", new MetaCreator(10131, () => new ClientConfig.PotionConfig()));
            // Range is written with its outer class, so the compiler binds only the nested
            // ClientConfig.Range. Any type of that name in the System namespace imported at the
            // top of the file cannot be picked instead.
            lookupTable.Add("Metadata.ClientConfig+Range", new MetaCreator(10132, () => new ClientConfig.Range()));
            lookupTable.Add("Metadata.ClientConfig+ResurrectionConfig",

            new MetaCreator(10133, () => new ClientConfig.ResurrectionConfig())
                );
            lookupTable.Add("Metadata.ClientConfig+SkillButtonArguments",

            new MetaCreator(10134, () => new ClientConfig.SkillButtonArguments())
                );
            lookupTable.Add("Metadata.ClientConfig+SkillSubsidiaryServitor",

            new MetaCreator(10135, () => new ClientConfig.SkillSubsidiaryServitor())
                );
            lookupTable.Add("Metadata.ClientConfig+VirtualControllerConfig",

            new MetaCreator(10136, () => new ClientConfig.VirtualControllerConfig())
                );
            lookupTable.Add("Metadata.ClientConfig+WingsModelConfig", new MetaCreator(10137, () => new ClientConfig.WingsModelConfig()));
            lookupTable.Add("Metadata.ClientStageTemplate", new MetaCreator(10138, () => new ClientStageTemplate()));
            lookupTable.Add("Metadata.ColorCorrectionParamMetadata", new MetaCreator(10139, () => new ColorCorrectionParamMetadata()));
            lookupTable.Add("Metadata.CombatRatingConfig", new MetaCreator(10140, () => new CombatRatingConfig()));
            lookupTable.Add("Metadata.CombatRatingTemplate2", new MetaCreator(10141, () => new CombatRatingTemplate2()));
            // LevelItem appears as a simple name four times: CombatRatingTemplate2+LevelItem here
            // at 10142, GodStoneLevelSubTemplate+LevelItem at 10286,
            // GodStoneLevelTemplate+LevelItem at 10288 and a top-level Metadata.LevelItem at
            // 10357. A lookup must supply the outer class to reach a nested one;
            // 'Metadata.LevelItem' alone returns the top-level creator.
            lookupTable.Add("Metadata.CombatRatingTemplate2+LevelItem", new MetaCreator(10142, () => new CombatRatingTemplate2.LevelItem()));
            lookupTable.Add("Metadata.CombineSkill", new MetaCreator(10143, () => new CombineSkill()));
            lookupTable.Add("Metadata.CommonLocaleConfig", new MetaCreator(10144, () => new CommonLocaleConfig()));
            lookupTable.Add("Metadata.ComplexConditionData", new MetaCreator(10145, () => new ComplexConditionData()));
            lookupTable.Add("Metadata.ConditionOnHostPlayerCommandChangedDescriptor",

            new MetaCreator(10146, () => new ConditionOnHostPlayerCommandChangedDescriptor())
                );
            lookupTable.Add("Metadata.ConditionOnHostPlayerCommandDescriptor",

            new MetaCreator(10147, () => new ConditionOnHostPlayerCommandDescriptor())
                );
            lookupTable.Add("Metadata.ConditionOnStageCompletedDescriptor",

            new MetaCreator(10148, () => new ConditionOnStageCompletedDescriptor())
                );
            // ContractConfig, 10149, precedes ControlCameraDescriptor, 10150, because after the
            // shared 'Contr' the letter 'a' sorts before 'o'. The five Control entries, 10150 to
            // 10154, then order by the word after 'Control': Camera, HitWithOthers, StageTimer,
            // Transform, Visible.
            lookupTable.Add("Metadata.ContractConfig", new MetaCreator(10149, () => new ContractConfig()));
            lookupTable.Add("Metadata.ControlCameraDescriptor", new MetaCreator(10150, () => new ControlCameraDescriptor()));
            lookupTable.Add("Metadata.ControlHitWithOthersDescriptor", new MetaCreator(10151, () => new ControlHitWithOthersDescriptor()));
            lookupTable.Add("Metadata.ControlStageTimerDescriptor", new MetaCreator(10152, () => new ControlStageTimerDescriptor()));
            lookupTable.Add("Metadata.ControlTransformDescriptor", new MetaCreator(10153, () => new ControlTransformDescriptor()));
            lookupTable.Add("Metadata.ControlVisibleDescriptor", new MetaCreator(10154, () => new ControlVisibleDescriptor()));
            lookupTable.Add("Metadata.CostItem", new MetaCreator(10155, () => new CostItem()));
            lookupTable.Add("Metadata.CreateRoleConfig", new MetaCreator(10156, () => new CreateRoleConfig()));
            lookupTable.Add("Metadata.CreateRoleConfig+CreateActionConfig", new MetaCreator(10157, () => new CreateRoleConfig.CreateActionConfig()));
            lookupTable.Add("Metadata.CreateRoleConfig+CreateCareerConfig", new MetaCreator(10158, () => new CreateRoleConfig.CreateCareerConfig()));
            lookupTable.Add("Metadata.CreateRoleConfig+GenderConfig", new MetaCreator(10159, () => new CreateRoleConfig.GenderConfig()));
            // IconConfig takes 10160, between GenderConfig at 10159 and TransformConfig at 10161,
            // because the CreateRoleConfig nested entries are ordered by inner name. Its two-line
            // layout affects neither the id nor the call.
            lookupTable.Add("Metadata.CreateRoleConfig+IconConfig",
            new MetaCreator(10160, () => new CreateRoleConfig.IconConfig())
                );
            lookupTable.Add("Metadata.CreateRoleConfig+TransformConfig",

            new MetaCreator(10161, () => new CreateRoleConfig.TransformConfig())
                );
            lookupTable.Add("Metadata.CreateRoleEquipConfig", new MetaCreator(10162, () => new CreateRoleEquipConfig()));
            lookupTable.Add("Metadata.CreateRoleEquipConfig+CareerEquipConfig",

            new MetaCreator(10163, () => new CreateRoleEquipConfig.CareerEquipConfig())
                );
            lookupTable.Add("Metadata.CreateRoleEquipConfig+EquipConfig", new MetaCreator(10164, () => new CreateRoleEquipConfig.EquipConfig()));
            lookupTable.Add("Metadata.CubeMetadata", new MetaCreator(10165, () => new CubeMetadata()));
            lookupTable.Add("Metadata.CurrentDifficultyDescriptor",
            new MetaCreator(10166, () => new CurrentDifficultyDescriptor())
                );
            lookupTable.Add("Metadata.CyberMoveDescriptor", new MetaCreator(10167, () => new CyberMoveDescriptor()));
            lookupTable.Add("Metadata.CyberOnSelectSkillDescriptor",

            new MetaCreator(10168, () => new CyberOnSelectSkillDescriptor())
                );
            lookupTable.Add("Metadata.CylinderMetadata", new MetaCreator(10169, () => new CylinderMetadata()));
            lookupTable.Add("Metadata.DailyActivityDataTemplate", new MetaCreator(10170, () => new DailyActivityDataTemplate()));
            // A nested key can be far longer than its class's simple name.
            // 'Metadata.DailyActivityDataTemplate+DailyActivityDataItem' must be given in full,
            // because 'Metadata.DailyActivityDataItem' is not registered as a top-level key and
            // would find nothing.
            lookupTable.Add("Metadata.DailyActivityDataTemplate+DailyActivityDataItem",

            new MetaCreator(10171, () => new DailyActivityDataTemplate.DailyActivityDataItem())
                );
            lookupTable.Add("Metadata.DailyActivityStageTemplate",

            new MetaCreator(10172, () => new DailyActivityStageTemplate())
                );
            // DailyActivityStageTemplate's three nested classes, 10173 to 10175, sort by inner
            // name: Difficulty, then VipAward, then VipExtra. The last two part at 'A' against
            // 'E'.
            lookupTable.Add("Metadata.DailyActivityStageTemplate+DailyActivityStageDifficulty",

            new MetaCreator(10173, () => new DailyActivityStageTemplate.DailyActivityStageDifficulty())
                );
            lookupTable.Add("Metadata.DailyActivityStageTemplate+DailyActivityStageVipAward",

            new MetaCreator(10174, () => new DailyActivityStageTemplate.DailyActivityStageVipAward())
                );
            lookupTable.Add("Metadata.DailyActivityStageTemplate+DailyActivityStageVipExtra",

            new MetaCreator(10175, () => new DailyActivityStageTemplate.DailyActivityStageVipExtra())
                );
            lookupTable.Add("Metadata.DemoRoomTemplate", new MetaCreator(10176, () => new DemoRoomTemplate()));
            // Derate, 10177, follows DemoRoomTemplate, 10176, since 'Dem' sorts before 'Der'. A
            // short name gets no special handling: the key still needs the full 'Metadata.Derate'
            // form to be found.
            lookupTable.Add("Metadata.Derate", new MetaCreator(10177, () => new Derate()));
            lookupTable.Add("Metadata.DestroyEncounterDescriptor", new MetaCreator(10178, () => new DestroyEncounterDescriptor()));
            lookupTable.Add("Metadata.DevelopmentConfig", new MetaCreator(10179, () => new DevelopmentConfig()));
            lookupTable.Add("Metadata.DoorTemplate",
            new MetaCreator(10180, () => new DoorTemplate())
                );
            lookupTable.Add("Metadata.DrinkPotionDescriptor",
            new MetaCreator(10181, () => new DrinkPotionDescriptor())
                );
            lookupTable.Add("Metadata.ElementMaxLevelTemplate", new MetaCreator(10182, () => new ElementMaxLevelTemplate()));
            lookupTable.Add("Metadata.ElementRuneSkillTemplate", new MetaCreator(10183, () => new ElementRuneSkillTemplate()));
            lookupTable.Add("Metadata.ElementRuneTemplate", new MetaCreator(10184, () => new ElementRuneTemplate()));
            // ElementRuneTemplate+RuneDetail, 10185, sits after its outer ElementRuneTemplate,
            // 10184. That class in turn follows ElementRuneSkillTemplate, 10183, because
            // 'ElementRuneS' sorts before 'ElementRuneT'.
            lookupTable.Add("Metadata.ElementRuneTemplate+RuneDetail",

            new MetaCreator(10185, () => new ElementRuneTemplate.RuneDetail())
                );
            lookupTable.Add("Metadata.ElementStrengthenTemplate", new MetaCreator(10186, () => new ElementStrengthenTemplate()));
            lookupTable.Add("Metadata.ElementSymbolTemplate", new MetaCreator(10187, () => new ElementSymbolTemplate()));
            lookupTable.Add("Metadata.ElementTemplate", new MetaCreator(10188, () => new ElementTemplate()));
            lookupTable.Add("Metadata.ElementUnlockTemplate", new MetaCreator(10189, () => new ElementUnlockTemplate()));
            lookupTable.Add("Metadata.ElementUpgradeTemplate", new MetaCreator(10190, () => new ElementUpgradeTemplate()));
            // EnchantChoiceAndIntervalsOfPossibilitiesTemplate, 10191, and
            // EnchantPointLowerLimitAndLevelTemplate, 10192, are adjacent because 'EnchantC' sorts
            // before 'EnchantP'. EnchantPriceConfig comes next at 10193, since 'EnchantPo'
            // precedes 'EnchantPr'.
            lookupTable.Add("Metadata.EnchantChoiceAndIntervalsOfPossibilitiesTemplate",

            new MetaCreator(10191, () => new EnchantChoiceAndIntervalsOfPossibilitiesTemplate())
                );
            lookupTable.Add("Metadata.EnchantPointLowerLimitAndLevelTemplate",

            new MetaCreator(10192, () => new EnchantPointLowerLimitAndLevelTemplate())
                );
            lookupTable.Add("Metadata.EnchantPriceConfig", new MetaCreator(10193, () => new EnchantPriceConfig()));
            lookupTable.Add("Metadata.EnchantPriceConfig+PriceItem", new MetaCreator(10194, () => new EnchantPriceConfig.PriceItem()));
            lookupTable.Add("Metadata.EnchantStatLimitTemplate", new MetaCreator(10195, () => new EnchantStatLimitTemplate()));
            lookupTable.Add("Metadata.EnchantStatMultipleTemplate",

            new MetaCreator(10196, () => new EnchantStatMultipleTemplate())
                );
            lookupTable.Add("Metadata.EnchantStatTemplate", new MetaCreator(10197, () => new EnchantStatTemplate()));
            lookupTable.Add("Metadata.EncounterDisappearDescriptor",

            new MetaCreator(10198, () => new EncounterDisappearDescriptor())
                );
            lookupTable.Add("Metadata.EncounterUnitMetadata", new MetaCreator(10199, () => new EncounterUnitMetadata()));
            lookupTable.Add("Metadata.EncounterUnitTemplate", new MetaCreator(10200, () => new EncounterUnitTemplate()));
            lookupTable.Add("Metadata.EquipDecomposeConfig", new MetaCreator(10201, () => new EquipDecomposeConfig()));
            // EquipDecomposeConfig+ConfigItem (10202) is one of several nested classes named
            // ConfigItem. Others sit under EquipFoodExpTemplate, EquipSlotConfig,
            // FunctionCDConfig, FunctionConfig, FunctionUnlockLevelConfig,
            // HeirloomItemLevelTemplate, PetCombineSkillBonusTemplate, SpellSkillBonusTemplate and
            // WeaponPowerSkillLevelTemplate. Dropping the outer part from any of these keys would
            // make it collide with another, and Add would throw.
            lookupTable.Add("Metadata.EquipDecomposeConfig+ConfigItem",
            new MetaCreator(10202, () => new EquipDecomposeConfig.ConfigItem())
                );
            lookupTable.Add("Metadata.EquipEnhanceAttrGroupTemplate", new MetaCreator(10203, () => new EquipEnhanceAttrGroupTemplate()));
            // EquipEnhanceAttrGroupTemplate's nested CareerConfig, 10204, and StatItem, 10205,
            // repeat the inner names used under AttrGroupTemplate at 10061 and 10062. Only the
            // longer outer name keeps these keys apart from those.
            lookupTable.Add("Metadata.EquipEnhanceAttrGroupTemplate+CareerConfig",

            new MetaCreator(10204, () => new EquipEnhanceAttrGroupTemplate.CareerConfig())
                );
            lookupTable.Add("Metadata.EquipEnhanceAttrGroupTemplate+StatItem",

            new MetaCreator(10205, () => new EquipEnhanceAttrGroupTemplate.StatItem())
                );
            lookupTable.Add("Metadata.EquipEnhanceCancelSelectSkillCostTemplate",

            new MetaCreator(10206, () => new EquipEnhanceCancelSelectSkillCostTemplate())
                );
            lookupTable.Add("Metadata.EquipEnhanceSelectSkillCostTemplate",

            new MetaCreator(10207, () => new EquipEnhanceSelectSkillCostTemplate())
                );
            lookupTable.Add("Metadata.EquipEnhanceSkillGroupTemplate", new MetaCreator(10208, () => new EquipEnhanceSkillGroupTemplate()));
            lookupTable.Add("Metadata.EquipEnhanceSkillGroupTemplate+SkillGroupItem",

            new MetaCreator(10209, () => new EquipEnhanceSkillGroupTemplate.SkillGroupItem())
                );
            lookupTable.Add("Metadata.EquipEnhanceSkillGroupTemplate+SkillItem",

            new MetaCreator(10210, () => new EquipEnhanceSkillGroupTemplate.SkillItem())
                );
            lookupTable.Add("Metadata.EquipEnhanceSymTemplate", new MetaCreator(10211, () => new EquipEnhanceSymTemplate()));
            lookupTable.Add("Metadata.EquipEnhanceTemplate", new MetaCreator(10212, () => new EquipEnhanceTemplate()));
            // EquipEnhanceTemplate+EquipEnhanceCost repeats part of its outer name in the inner
            // one. The key simply joins both with '+', and the entry takes 10213, right after the
            // outer class at 10212.
            lookupTable.Add("Metadata.EquipEnhanceTemplate+EquipEnhanceCost", new MetaCreator(10213, () => new EquipEnhanceTemplate.EquipEnhanceCost()));
            lookupTable.Add("Metadata.EquipEvaluateTemplate", new MetaCreator(10214, () => new EquipEvaluateTemplate()));
            lookupTable.Add("Metadata.EquipEvaluateTemplate+QualityItem",
            new MetaCreator(10215, () => new EquipEvaluateTemplate.QualityItem())
                );
            lookupTable.Add("Metadata.EquipFoodExpTemplate", new MetaCreator(10216, () => new EquipFoodExpTemplate()));
            lookupTable.Add("Metadata.EquipFoodExpTemplate+ConfigItem",
            new MetaCreator(10217, () => new EquipFoodExpTemplate.ConfigItem())
                );
            // EquipItemRandomStatsTemplate, 10218, and its Stat, 10219, come before
            // EquipItemTemplate, 10220, because 'EquipItemR' sorts before 'EquipItemT'. Each of
            // the two outer classes then has its own nested Stat.
            lookupTable.Add("Metadata.EquipItemRandomStatsTemplate",

            new MetaCreator(10218, () => new EquipItemRandomStatsTemplate())
                );
            lookupTable.Add("Metadata.EquipItemRandomStatsTemplate+Stat",

            new MetaCreator(10219, () => new EquipItemRandomStatsTemplate.Stat())
                );
            lookupTable.Add("Metadata.EquipItemTemplate", new MetaCreator(10220, () => new EquipItemTemplate()));
            // EquipItemTemplate+Stat, 10221, is one of many nested classes named Stat. Others
            // include FashionLocationLevelUpTemplate+Stat, GemEchoTemplate+Stat,
            // HeirloomTemplate+Stat, ItemSetTemplate+Stat, the MapWork configs' Stat classes and
            // PlayerTemplate+Stat. Each lambda qualifies Stat with its own outer class, so this
            // creator builds EquipItemTemplate.Stat and no other.
            lookupTable.Add("Metadata.EquipItemTemplate+Stat", new MetaCreator(10221, () => new EquipItemTemplate.Stat()));
            lookupTable.Add("Metadata.EquipmentLocationRatioConfig", new MetaCreator(10222, () => new EquipmentLocationRatioConfig()));
            lookupTable.Add("Metadata.EquipmentLocationRatioConfig+EquipmentLocationInfo",

            new MetaCreator(10223, () => new EquipmentLocationRatioConfig.EquipmentLocationInfo())
                );
            lookupTable.Add("Metadata.EquipmentRecastGradesConfig",

            new MetaCreator(10224, () => new EquipmentRecastGradesConfig())
                );
            lookupTable.Add("Metadata.EquipSkillBonusTemplate", new MetaCreator(10225, () => new EquipSkillBonusTemplate()));
            lookupTable.Add("Metadata.EquipSlotConfig", new MetaCreator(10226, () => new EquipSlotConfig()));
            lookupTable.Add("Metadata.EquipSlotConfig+ConfigItem", new MetaCreator(10227, () => new EquipSlotConfig.ConfigItem()));
            lookupTable.Add("Metadata.EquipSlotConfig+Slot", new MetaCreator(10228, () => new EquipSlotConfig.Slot()));
            lookupTable.Add("Metadata.EquipStatTypeConfig", new MetaCreator(10229, () => new EquipStatTypeConfig()));
            lookupTable.Add("Metadata.EquipStatTypeConfig+EquipStat",

            new MetaCreator(10230, () => new EquipStatTypeConfig.EquipStat())
                );
            lookupTable.Add("Metadata.EventData", new MetaCreator(10231, () => new EventData()));
            lookupTable.Add("Metadata.EventTemplate", new MetaCreator(10232, () => new EventTemplate()));
            lookupTable.Add("Metadata.ExpConfig", new MetaCreator(10233, () => new ExpConfig()));
            // ExpConfig+LevelLimitItem, 10234, sorts before ExpectEventType, 10235, because
            // without case the keys part at 'expc' against 'expe'. The nested entry therefore
            // stays next to its outer ExpConfig at 10233.
            lookupTable.Add("Metadata.ExpConfig+LevelLimitItem", new MetaCreator(10234, () => new ExpConfig.LevelLimitItem()));
            lookupTable.Add("Metadata.ExpectEventType", new MetaCreator(10235, () => new ExpectEventType()));
            lookupTable.Add("Metadata.ExpeditionAwardDetailConfig",
            new MetaCreator(10236, () => new ExpeditionAwardDetailConfig())
                );
            lookupTable.Add("Metadata.ExpeditionAwardDetailConfig+ExpeditionAwardDetailConfigItem",

            new MetaCreator(10237, () => new ExpeditionAwardDetailConfig.ExpeditionAwardDetailConfigItem())
                );
            lookupTable.Add("Metadata.ExpeditionAwardDetailConfig+ExpeditionAwardDetailItem",

            new MetaCreator(10238, () => new ExpeditionAwardDetailConfig.ExpeditionAwardDetailItem())
                );
            lookupTable.Add("Metadata.ExpeditionAwardOverviewConfig",

            new MetaCreator(10239, () => new ExpeditionAwardOverviewConfig())
                );
            lookupTable.Add("Metadata.ExpeditionAwardOverviewConfig+ExpeditionAwardOverviewItem",

            new MetaCreator(10240, () => new ExpeditionAwardOverviewConfig.ExpeditionAwardOverviewItem())
                );
            // ExpeditionAwardDetailConfig holds two nested classes:
            // ExpeditionAwardDetailConfigItem at 10237 and ExpeditionAwardDetailItem at 10238, 'C'
            // sorting before 'I'. The overview config and its item follow at 10239 and 10240, and
            // ExpeditionDataTemplate comes next at 10241.
            lookupTable.Add("Metadata.ExpeditionDataTemplate", new MetaCreator(10241, () => new ExpeditionDataTemplate()));
            lookupTable.Add("Metadata.ExpeditionFCMatchTemplate",

            new MetaCreator(10242, () => new ExpeditionFCMatchTemplate())
                );
            lookupTable.Add("Metadata.ExpeditionPlayerBaseStatTemplate",

            new MetaCreator(10243, () => new ExpeditionPlayerBaseStatTemplate())
                );
            lookupTable.Add("Metadata.FashionItemConfig", new MetaCreator(10244, () => new FashionItemConfig()));
            lookupTable.Add("Metadata.FashionItemModelTemplate", new MetaCreator(10245, () => new FashionItemModelTemplate()));
            lookupTable.Add("Metadata.FashionItemTemplate", new MetaCreator(10246, () => new FashionItemTemplate()));
            lookupTable.Add("Metadata.FashionLocationLevelUpTemplate", new MetaCreator(10247, () => new FashionLocationLevelUpTemplate()));
            // FashionLocationLevelUpTemplate+Stat takes 10248, one past its outer class at 10247.
            // The ids leave no gap for nested entries: outer and nested classes draw from the same
            // sequence.
            lookupTable.Add("Metadata.FashionLocationLevelUpTemplate+Stat",

            new MetaCreator(10248, () => new FashionLocationLevelUpTemplate.Stat())
                );
            lookupTable.Add("Metadata.FashionWeaponItemModelTemplate",

            new MetaCreator(10249, () => new FashionWeaponItemModelTemplate())
                );
            lookupTable.Add("Metadata.FirstChargeConfig", new MetaCreator(10250, () => new FirstChargeConfig()));
            lookupTable.Add("Metadata.FishingSpot", new MetaCreator(10251, () => new FishingSpot()));
            lookupTable.Add("Metadata.FishPondUnitMetadata", new MetaCreator(10252, () => new FishPondUnitMetadata()));
            lookupTable.Add("Metadata.FishPondUnitTemplate", new MetaCreator(10253, () => new FishPondUnitTemplate()));
            lookupTable.Add("Metadata.FishPoolTemplate", new MetaCreator(10254, () => new FishPoolTemplate()));
            lookupTable.Add("Metadata.FleeFromDangerDescriptor", new MetaCreator(10255, () => new FleeFromDangerDescriptor()));
            lookupTable.Add("Metadata.FunctionCDConfig", new MetaCreator(10256, () => new FunctionCDConfig()));
            // FunctionCDConfig, 10256, sorts before FunctionConfig, 10258, because without case
            // 'functioncd' precedes 'functionco'. Each outer class is followed by its own nested
            // ConfigItem, giving the alternating run 10256 outer, 10257 nested, 10258 outer, 10259
            // nested.
            lookupTable.Add("Metadata.FunctionCDConfig+ConfigItem", new MetaCreator(10257, () => new FunctionCDConfig.ConfigItem()));
            lookupTable.Add("Metadata.FunctionConfig", new MetaCreator(10258, () => new FunctionConfig()));
            lookupTable.Add("Metadata.FunctionConfig+ConfigItem", new MetaCreator(10259, () => new FunctionConfig.ConfigItem()));
            lookupTable.Add("Metadata.FunctionDescConfig", new MetaCreator(10260, () => new FunctionDescConfig()));
            lookupTable.Add("Metadata.FunctionDescConfig+DescItem", new MetaCreator(10261, () => new FunctionDescConfig.DescItem()));
            lookupTable.Add("Metadata.FunctionUnlockLevelConfig",

            new MetaCreator(10262, () => new FunctionUnlockLevelConfig())
                );
            lookupTable.Add("Metadata.FunctionUnlockLevelConfig+ConfigItem",

            new MetaCreator(10263, () => new FunctionUnlockLevelConfig.ConfigItem())
                );
            lookupTable.Add("Metadata.GadgetActionDescriptor", new MetaCreator(10264, () => new GadgetActionDescriptor()));
            // The Gadget entries, from GadgetActionDescriptor at 10264 to GadgetTemplate+StateData
            // at 10271, sort by the word after 'Gadget'. GadgetStateChangedEventValue, 10268,
            // precedes GadgetStateDescriptor, 10269, because 'GadgetStateC' sorts before
            // 'GadgetStateD'.
            lookupTable.Add("Metadata.GadgetChangeStateByDirectionDescriptor",

            new MetaCreator(10265, () => new GadgetChangeStateByDirectionDescriptor())
                );
            lookupTable.Add("Metadata.GadgetEnableChangeDescriptor", new MetaCreator(10266, () => new GadgetEnableChangeDescriptor()));
            lookupTable.Add("Metadata.GadgetMetadata", new MetaCreator(10267, () => new GadgetMetadata()));
            lookupTable.Add("Metadata.GadgetStateChangedEventValue",

            new MetaCreator(10268, () => new GadgetStateChangedEventValue())
                );
            lookupTable.Add("Metadata.GadgetStateDescriptor",
            new MetaCreator(10269, () => new GadgetStateDescriptor())
                );
            lookupTable.Add("Metadata.GadgetTemplate", new MetaCreator(10270, () => new GadgetTemplate()));
            lookupTable.Add("Metadata.GadgetTemplate+StateData", new MetaCreator(10271, () => new GadgetTemplate.StateData()));
            lookupTable.Add("Metadata.GameQuitLocaleConfig", new MetaCreator(10272, () => new GameQuitLocaleConfig()));
            lookupTable.Add("Metadata.GemEchoTemplate", new MetaCreator(10273, () => new GemEchoTemplate()));
            lookupTable.Add("Metadata.GemEchoTemplate+Stat", new MetaCreator(10274, () => new GemEchoTemplate.Stat()));
            lookupTable.Add("Metadata.GemTypeConfig", new MetaCreator(10275, () => new GemTypeConfig()));
            lookupTable.Add("Metadata.GemTypeConfig+GemType", new MetaCreator(10276, () => new GemTypeConfig.GemType()));
            lookupTable.Add("Metadata.GfxSettingConfig", new MetaCreator(10277, () => new GfxSettingConfig()));
            // GfxSettingConfig+HardwareCapacity, 10278, and GfxSettingConfig+HardwareFilter,
            // 10279, differ after 'Hardware', with 'C' before 'F'. The lambdas name the two inner
            // classes explicitly, so each creator builds its own one.
            lookupTable.Add("Metadata.GfxSettingConfig+HardwareCapacity",

            new MetaCreator(10278, () => new GfxSettingConfig.HardwareCapacity())
                );
            lookupTable.Add("Metadata.GfxSettingConfig+HardwareFilter", new MetaCreator(10279, () => new GfxSettingConfig.HardwareFilter()));
            lookupTable.Add("Metadata.GodStoneEnchantingGradesConfig",

            new MetaCreator(10280, () => new GodStoneEnchantingGradesConfig())
                );
            lookupTable.Add("Metadata.GodStoneGradationGradesConfig",

            new MetaCreator(10281, () => new GodStoneGradationGradesConfig())
                );
            // GodStoneGradationGradesConfig+GodStoneGradationGradesConfigItem, 10282, repeats the
            // outer name inside the inner one. A lookup must spell out both parts exactly; a
            // shortened form such as the inner name alone finds nothing.
            lookupTable.Add("Metadata.GodStoneGradationGradesConfig+GodStoneGradationGradesConfigItem",

            new MetaCreator(10282, () => new GodStoneGradationGradesConfig.GodStoneGradationGradesConfigItem())
                );
            lookupTable.Add("Metadata.GodStoneLevelGradesConfig",
            new MetaCreator(10283, () => new GodStoneLevelGradesConfig())
                );
            lookupTable.Add("Metadata.GodStoneLevelGradesConfig+GodStoneLevelGradesConfigItem",

            new MetaCreator(10284, () => new GodStoneLevelGradesConfig.GodStoneLevelGradesConfigItem())
                );
            lookupTable.Add("Metadata.GodStoneLevelSubTemplate", new MetaCreator(10285, () => new GodStoneLevelSubTemplate()));
            // GodStoneLevelSubTemplate, 10285, precedes GodStoneLevelTemplate, 10287, because
            // 'GodStoneLevelS' sorts before 'GodStoneLevelT'. Each registers its own nested
            // LevelItem, at 10286 and 10288, so the two LevelItem creators interleave with their
            // outer classes.
            lookupTable.Add("Metadata.GodStoneLevelSubTemplate+LevelItem",

            new MetaCreator(10286, () => new GodStoneLevelSubTemplate.LevelItem())
                );
            lookupTable.Add("Metadata.GodStoneLevelTemplate", new MetaCreator(10287, () => new GodStoneLevelTemplate()));
            lookupTable.Add("Metadata.GodStoneLevelTemplate+LevelItem",
            new MetaCreator(10288, () => new GodStoneLevelTemplate.LevelItem())
                );
            lookupTable.Add("Metadata.GodStoneQualityShowTemplate",

            new MetaCreator(10289, () => new GodStoneQualityShowTemplate())
                );
            lookupTable.Add("Metadata.GodStoneQualityTemplate", new MetaCreator(10290, () => new GodStoneQualityTemplate()));
            // GodStoneQualityTemplate's nested NeedItem, 10291, precedes QualityItem, 10292, by
            // inner name. The outer GodStoneQualityShowTemplate, 10289, comes before
            // GodStoneQualityTemplate, 10290, because 'GodStoneQualityS' sorts before
            // 'GodStoneQualityT'.
            lookupTable.Add("Metadata.GodStoneQualityTemplate+NeedItem",

            new MetaCreator(10291, () => new GodStoneQualityTemplate.NeedItem())
                );
            lookupTable.Add("Metadata.GodStoneQualityTemplate+QualityItem",

            new MetaCreator(10292, () => new GodStoneQualityTemplate.QualityItem())
                );
            lookupTable.Add("Metadata.GodStoneSympathyTemplate", new MetaCreator(10293, () => new GodStoneSympathyTemplate()));
            lookupTable.Add("Metadata.GodStoneTemplate", new MetaCreator(10294, () => new GodStoneTemplate()));
            lookupTable.Add("Metadata.GodStoneWhisperConfig", new MetaCreator(10295, () => new GodStoneWhisperConfig()));
            lookupTable.Add("Metadata.GodStoneWhisperConfig+WhisperConfigItem",

            new MetaCreator(10296, () => new GodStoneWhisperConfig.WhisperConfigItem())
                );
            lookupTable.Add("Metadata.GotoPlayParamMetadata",
            new MetaCreator(10297, () => new GotoPlayParamMetadata())
                );
            lookupTable.Add("Metadata.GroupMonsterStateDescriptor", new MetaCreator(10298, () => new GroupMonsterStateDescriptor()));
            lookupTable.Add("Metadata.GrowUpConfig", new MetaCreator(10299, () => new GrowUpConfig()));
            // GrowUpConfig+GrowUpConfigItem, 10300, follows its outer class at 10299. The
            // dictionary stores each pair independently, so deleting one of the two lines would
            // leave the other still registered and looked up as before.
            lookupTable.Add("Metadata.GrowUpConfig+GrowUpConfigItem", new MetaCreator(10300, () => new GrowUpConfig.GrowUpConfigItem()));
            lookupTable.Add("Metadata.GuidePathListMetadata", new MetaCreator(10301, () => new GuidePathListMetadata()));
            lookupTable.Add("Metadata.GuidePathMetadata", new MetaCreator(10302, () => new GuidePathMetadata()));
            lookupTable.Add("Metadata.GuidePointUnitMetadata", new MetaCreator(10303, () => new GuidePointUnitMetadata()));
            lookupTable.Add("Metadata.GuidePointUnitTemplate", new MetaCreator(10304, () => new GuidePointUnitTemplate()));
            lookupTable.Add("Metadata.GuildBadgeTemplate",
            new MetaCreator(10305, () => new GuildBadgeTemplate())
                );
            lookupTable.Add("Metadata.GuildEventTemplate",
            new MetaCreator(10306, () => new GuildEventTemplate())
                );
            lookupTable.Add("Metadata.GuildFamDonateTemplate",
            new MetaCreator(10307, () => new GuildFamDonateTemplate())
                );
            lookupTable.Add("Metadata.GuildFamGateTemplate",
            new MetaCreator(10308, () => new GuildFamGateTemplate())
                );
            lookupTable.Add("Metadata.GuildFamTemplate",
            new MetaCreator(10309, () => new GuildFamTemplate())
                );
            lookupTable.Add("Metadata.GuildRobRefreshTemplate",
            new MetaCreator(10310, () => new GuildRobRefreshTemplate())
                );
            lookupTable.Add("Metadata.GuildShopTemplate",
            new MetaCreator(10311, () => new GuildShopTemplate())
                );
            lookupTable.Add("Metadata.GuildStorageTemplate",
            new MetaCreator(10312, () => new GuildStorageTemplate())
                );
            lookupTable.Add("Metadata.GuildTechSkillTemplate",
            new MetaCreator(10313, () => new GuildTechSkillTemplate())
                );
            // GuildTechSkillTemplate+SkillConfig, 10314, is the second nested SkillConfig, after
            // ArenaSparringTemplate+SkillConfig at 10055. The Guild entries before it, from
            // GuildBadgeTemplate at 10305, are written over several lines, but each is still one
            // Add with the next id.
            lookupTable.Add("Metadata.GuildTechSkillTemplate+SkillConfig",

            new MetaCreator(10314, () => new GuildTechSkillTemplate.SkillConfig())
                );
            lookupTable.Add("Metadata.GuildTechTemplate", new MetaCreator(10315, () => new GuildTechTemplate()));
            lookupTable.Add("Metadata.GuildTemplate", new MetaCreator(10316, () => new GuildTemplate()));
            lookupTable.Add("Metadata.GuildTowerPrice", new MetaCreator(10317, () => new GuildTowerPrice()));
            // GuildTowerRankAwardConfig has three nested classes, 10319 to 10321, sorted at the
            // letter after 'GuildTowerRankAward': ConfigItem, Get, Item. GuildTowerPrice, 10317,
            // precedes the config because 'GuildTowerP' sorts before 'GuildTowerR'.
            lookupTable.Add("Metadata.GuildTowerRankAwardConfig",

            new MetaCreator(10318, () => new GuildTowerRankAwardConfig())
                );
            lookupTable.Add("Metadata.GuildTowerRankAwardConfig+GuildTowerRankAwardConfigItem",

            new MetaCreator(10319, () => new GuildTowerRankAwardConfig.GuildTowerRankAwardConfigItem())
                );
            lookupTable.Add("Metadata.GuildTowerRankAwardConfig+GuildTowerRankAwardGet",

            new MetaCreator(10320, () => new GuildTowerRankAwardConfig.GuildTowerRankAwardGet())
                );
            lookupTable.Add("Metadata.GuildTowerRankAwardConfig+GuildTowerRankAwardItem",

            new MetaCreator(10321, () => new GuildTowerRankAwardConfig.GuildTowerRankAwardItem())
                );
            lookupTable.Add("Metadata.GuildTowerTemplate",
            new MetaCreator(10322, () => new GuildTowerTemplate())
                );
            lookupTable.Add("Metadata.HadEncounterPlayerDescriptor",
            new MetaCreator(10323, () => new HadEncounterPlayerDescriptor())
                );
            lookupTable.Add("Metadata.HasStageUnitByTypeDescriptor",
            new MetaCreator(10324, () => new HasStageUnitByTypeDescriptor())
                );
            lookupTable.Add("Metadata.HealthGlobeTemplate", new MetaCreator(10325, () => new HealthGlobeTemplate()));
            lookupTable.Add("Metadata.HeirloomBaseTemplate",
            new MetaCreator(10326, () => new HeirloomBaseTemplate())
                );
            // HeirloomItemLevelTemplate, 10327, and its ConfigItem, 10328, come before
            // HeirloomSkillTemplate, 10329, whose nested class is named Level. HeirloomTemplate,
            // 10331, with its Stat follows, since 'HeirloomI' < 'HeirloomS' < 'HeirloomT'.
            lookupTable.Add("Metadata.HeirloomItemLevelTemplate",

            new MetaCreator(10327, () => new HeirloomItemLevelTemplate())
                );
            lookupTable.Add("Metadata.HeirloomItemLevelTemplate+ConfigItem",

            new MetaCreator(10328, () => new HeirloomItemLevelTemplate.ConfigItem())
                );
            lookupTable.Add("Metadata.HeirloomSkillTemplate", new MetaCreator(10329, () => new HeirloomSkillTemplate()));
            lookupTable.Add("Metadata.HeirloomSkillTemplate+Level",
            new MetaCreator(10330, () => new HeirloomSkillTemplate.Level())
                );
            lookupTable.Add("Metadata.HeirloomTemplate", new MetaCreator(10331, () => new HeirloomTemplate()));
            lookupTable.Add("Metadata.HeirloomTemplate+Stat",
            new MetaCreator(10332, () => new HeirloomTemplate.Stat())
                );
            lookupTable.Add("Metadata.HostPlayerInfoConfig", new MetaCreator(10333, () => new HostPlayerInfoConfig()));
            lookupTable.Add("Metadata.IdleDescriptor", new MetaCreator(10334, () => new IdleDescriptor()));
            // IDRange, 10335, follows IdleDescriptor, 10334, because without case 'idl' precedes
            // 'idr'. A lookup must keep the capitals exactly, so 'Metadata.IdRange' or
            // 'Metadata.IDrange' would miss.
            lookupTable.Add("Metadata.IDRange", new MetaCreator(10335, () => new IDRange()));
            lookupTable.Add("Metadata.InteractMetadata", new MetaCreator(10336, () => new InteractMetadata()));
            lookupTable.Add("Metadata.InvertColorParamMetadata", new MetaCreator(10337, () => new InvertColorParamMetadata()));
            lookupTable.Add("Metadata.InvisibleDescriptor",
            new MetaCreator(10338, () => new InvisibleDescriptor())
                );
            lookupTable.Add("Metadata.InvisibleFromAIByGroupDescriptor",

            new MetaCreator(10339, () => new InvisibleFromAIByGroupDescriptor())
                );
            lookupTable.Add("Metadata.InvisibleFromAIDescriptor", new MetaCreator(10340, () => new InvisibleFromAIDescriptor()));
            // Metadata.Item, 10341, has the bare key 'Metadata.Item'. Keys are matched whole, so
            // it never collides with longer keys that begin the same way, such as ItemSetTemplate
            // at 10343 or ItemUpgradeTemplate at 10346.
            lookupTable.Add("Metadata.Item",
            new MetaCreator(10341, () => new Item())
                );
            lookupTable.Add("Metadata.ItemSetItemsTempalte",

            new MetaCreator(10342, () => new ItemSetItemsTempalte())
                );
            lookupTable.Add("Metadata.ItemSetTemplate", new MetaCreator(10343, () => new ItemSetTemplate()));
            lookupTable.Add("Metadata.ItemSetTemplate+CareerItem", new MetaCreator(10344, () => new ItemSetTemplate.CareerItem()));
            lookupTable.Add("Metadata.ItemSetTemplate+Stat", new MetaCreator(10345, () => new ItemSetTemplate.Stat()));
            lookupTable.Add("Metadata.ItemUpgradeTemplate", new MetaCreator(10346, () => new ItemUpgradeTemplate()));
            lookupTable.Add("Metadata.JewelLevelGradesConfig", new MetaCreator(10347, () => new JewelLevelGradesConfig()));
            lookupTable.Add("Metadata.JewelLevelGradesConfig+JewelLevelGradesConfigItem",

            new MetaCreator(10348, () => new JewelLevelGradesConfig.JewelLevelGradesConfigItem())
                );
            lookupTable.Add("Metadata.LadderConfig", new MetaCreator(10349, () => new LadderConfig()));
            lookupTable.Add("Metadata.LadderHonorTemplate", new MetaCreator(10350, () => new LadderHonorTemplate()));
            lookupTable.Add("Metadata.LadderRatingTemplate", new MetaCreator(10351, () => new LadderRatingTemplate()));
            lookupTable.Add("Metadata.LadderSegmentTemplate",
            new MetaCreator(10352, () => new LadderSegmentTemplate())
                );
            lookupTable.Add("Metadata.LevelAttribute", new MetaCreator(10353, () => new LevelAttribute()));
            lookupTable.Add("Metadata.LevelDifficultyData", new MetaCreator(10354, () => new LevelDifficultyData()));
            lookupTable.Add("Metadata.LevelFCMatchTemplate",
            new MetaCreator(10355, () => new LevelFCMatchTemplate())
                );
            lookupTable.Add("Metadata.LevelIcon",
            new MetaCreator(10356, () => new LevelIcon())
                );
            // The top-level LevelItem, 10357, is keyed 'Metadata.LevelItem' with no '+'. In the
            // lambda the bare name LevelItem binds to this namespace-level class, not to the
            // nested LevelItem classes under CombatRatingTemplate2 and the two GodStone level
            // templates.
            lookupTable.Add("Metadata.LevelItem",
            new MetaCreator(10357, () => new LevelItem())
                );
            lookupTable.Add("Metadata.LevelSectionTemplate", new MetaCreator(10358, () => new LevelSectionTemplate()));
            lookupTable.Add("Metadata.LightOfLevel", new MetaCreator(10359, () => new LightOfLevel()));
            lookupTable.Add("Metadata.LightRenderMetadata", new MetaCreator(10360, () => new LightRenderMetadata()));
            lookupTable.Add("Metadata.LightResourcePathMetadata",

            new MetaCreator(10361, () => new LightResourcePathMetadata())
                );
            lookupTable.Add("Metadata.LineChargeMapTemplate", new MetaCreator(10362, () => new LineChargeMapTemplate()));
            lookupTable.Add("Metadata.LittleChargeTemplate", new MetaCreator(10363, () => new LittleChargeTemplate()));
            lookupTable.Add("Metadata.LoadingTipsConfig", new MetaCreator(10364, () => new LoadingTipsConfig()));
            lookupTable.Add("Metadata.LoadingTipsConfig+LoadingTipsData", new MetaCreator(10365, () => new LoadingTipsConfig.LoadingTipsData()));
            lookupTable.Add("Metadata.LoadPassengerDescriptor", new MetaCreator(10366, () => new LoadPassengerDescriptor()));
            lookupTable.Add("Metadata.LocalizationConfig", new MetaCreator(10367, () => new LocalizationConfig()));
            lookupTable.Add("Metadata.LoginQueuingConfig", new MetaCreator(10368, () => new LoginQueuingConfig()));
            // LoginQueuingConfig+RequestFrequency takes 10369. Its outer LoginQueuingConfig,
            // 10368, precedes LogUploaderConfig, 10370, because without case 'logi' sorts before
            // 'logu'.
            lookupTable.Add("Metadata.LoginQueuingConfig+RequestFrequency",

            new MetaCreator(10369, () => new LoginQueuingConfig.RequestFrequency())
                );
            lookupTable.Add("Metadata.LogUploaderConfig", new MetaCreator(10370, () => new LogUploaderConfig()));
            lookupTable.Add("Metadata.LuaUIOpenersConfig", new MetaCreator(10371, () => new LuaUIOpenersConfig()));
            // In LuaUIOpenersConfig+LuaUIOpenerConfigItem, 10372, the outer name reads 'Openers'
            // and the inner 'Opener'. The key copies each exactly as declared, so a lookup using
            // the plural in the inner part would miss.
            lookupTable.Add("Metadata.LuaUIOpenersConfig+LuaUIOpenerConfigItem",

            new MetaCreator(10372, () => new LuaUIOpenersConfig.LuaUIOpenerConfigItem())
                );
            lookupTable.Add("Metadata.MainStarLevelStat", new MetaCreator(10373, () => new MainStarLevelStat()));
            lookupTable.Add("Metadata.MainTargetDistanceExceedDescriptor",

            new MetaCreator(10374, () => new MainTargetDistanceExceedDescriptor())
                );
            lookupTable.Add("Metadata.MapItemConfig", new MetaCreator(10375, () => new MapItemConfig()));
            lookupTable.Add("Metadata.MapItemTemplate", new MetaCreator(10376, () => new MapItemTemplate()));
            lookupTable.Add("Metadata.MapTowerLuckDropsTemplate", new MetaCreator(10377, () => new MapTowerLuckDropsTemplate()));
            // MapTowerLuckDropsTemplate's nested Drop, 10378, and Luck, 10379, recur under
            // MapWorkLeaderAwardTemplate at 10388 and 10389. The four classes need four keys, and
            // both pairs follow their outer class with 'Drop' before 'Luck'.
            lookupTable.Add("Metadata.MapTowerLuckDropsTemplate+Drop", new MetaCreator(10378, () => new MapTowerLuckDropsTemplate.Drop()));
            lookupTable.Add("Metadata.MapTowerLuckDropsTemplate+Luck", new MetaCreator(10379, () => new MapTowerLuckDropsTemplate.Luck()));
            lookupTable.Add("Metadata.MapTowerStoreyTemplate", new MetaCreator(10380, () => new MapTowerStoreyTemplate()));
            lookupTable.Add("Metadata.MapWorkAffixsTemplate", new MetaCreator(10381, () => new MapWorkAffixsTemplate()));
            lookupTable.Add("Metadata.MapWorkBaseTemplate", new MetaCreator(10382, () => new MapWorkBaseTemplate()));
            lookupTable.Add("Metadata.MapWorkCompoundConfig", new MetaCreator(10383, () => new MapWorkCompoundConfig()));
            lookupTable.Add("Metadata.MapWorkCompoundConfig+Stat",
            new MetaCreator(10384, () => new MapWorkCompoundConfig.Stat())
                );
            lookupTable.Add("Metadata.MapWorkCompoundLuckConfig", new MetaCreator(10385, () => new MapWorkCompoundLuckConfig()));
            lookupTable.Add("Metadata.MapWorkCompoundLuckConfig+Stat",

            new MetaCreator(10386, () => new MapWorkCompoundLuckConfig.Stat())
                );
            lookupTable.Add("Metadata.MapWorkLeaderAwardTemplate", new MetaCreator(10387, () => new MapWorkLeaderAwardTemplate()));
            lookupTable.Add("Metadata.MapWorkLeaderAwardTemplate+Drop",

            new MetaCreator(10388, () => new MapWorkLeaderAwardTemplate.Drop())
                );
            lookupTable.Add("Metadata.MapWorkLeaderAwardTemplate+Luck",

            new MetaCreator(10389, () => new MapWorkLeaderAwardTemplate.Luck())
                );
            lookupTable.Add("Metadata.MapWorkLevelLossConfig", new MetaCreator(10390, () => new MapWorkLevelLossConfig()));
            // MapWorkLevelLossConfig+Stat, 10391, is the third MapWork config with a nested Stat.
            // The earlier ones are MapWorkCompoundConfig at 10384 and MapWorkCompoundLuckConfig at
            // 10386, and MapWorkRequirePowerConfig's follows at 10395.
            lookupTable.Add("Metadata.MapWorkLevelLossConfig+Stat",

            new MetaCreator(10391, () => new MapWorkLevelLossConfig.Stat())
                );
            lookupTable.Add("Metadata.MapWorkLevelTemplate", new MetaCreator(10392, () => new MapWorkLevelTemplate()));
            lookupTable.Add("Metadata.MapWorkQualityTemplate", new MetaCreator(10393, () => new MapWorkQualityTemplate()));
            lookupTable.Add("Metadata.MapWorkRequirePowerConfig", new MetaCreator(10394, () => new MapWorkRequirePowerConfig()));
            lookupTable.Add("Metadata.MapWorkRequirePowerConfig+Stat",

            new MetaCreator(10395, () => new MapWorkRequirePowerConfig.Stat())
                );
            lookupTable.Add("Metadata.MapWorkReviveBuffTemplate", new MetaCreator(10396, () => new MapWorkReviveBuffTemplate()));
            lookupTable.Add("Metadata.MapWorkshopAttributeData", new MetaCreator(10397, () => new MapWorkshopAttributeData()));
            lookupTable.Add("Metadata.MapWorkshopConfig", new MetaCreator(10398, () => new MapWorkshopConfig()));
            lookupTable.Add("Metadata.MapWorkshopConfig+MapWorkshopDataItem",

            new MetaCreator(10399, () => new MapWorkshopConfig.MapWorkshopDataItem())
                );
            lookupTable.Add("Metadata.MapWorkshopMultiTemplate", new MetaCreator(10400, () => new MapWorkshopMultiTemplate()));
            lookupTable.Add("Metadata.MapWorkshopMultiTemplate+Difficulty",

            new MetaCreator(10401, () => new MapWorkshopMultiTemplate.Difficulty())
                );
            lookupTable.Add("Metadata.MapWorkshopMultiTemplate+MapWorkshopMultiItem",

            new MetaCreator(10402, () => new MapWorkshopMultiTemplate.MapWorkshopMultiItem())
                );
            // MetadataFileData, 10403, is registered like any other class: a key, the next id and
            // a lambda. It sits between the MapWorkshop entries ending at 10402 and
            // MicroFundTemplate at 10404, since 'Me' sorts after 'Ma' and before 'Mi'.
            lookupTable.Add("Metadata.MetadataFileData", new MetaCreator(10403, () => new MetadataFileData()));
            lookupTable.Add("Metadata.MicroFundTemplate",
            new MetaCreator(10404, () => new MicroFundTemplate())
                );
            lookupTable.Add("Metadata.MiscItemConfig", new MetaCreator(10405, () => new MiscItemConfig()));
            lookupTable.Add("Metadata.MiscItemTemplate", new MetaCreator(10406, () => new MiscItemTemplate()));
            lookupTable.Add("Metadata.Money2AwardTemplate", new MetaCreator(10407, () => new Money2AwardTemplate()));
            lookupTable.Add("Metadata.MonsterActivateRate", new MetaCreator(10408, () => new MonsterActivateRate()));
            lookupTable.Add("Metadata.MonsterBirthPointMetadata", new MetaCreator(10409, () => new MonsterBirthPointMetadata()));
            lookupTable.Add("Metadata.MonsterBirthPointTemplate", new MetaCreator(10410, () => new MonsterBirthPointTemplate()));
            lookupTable.Add("Metadata.MonsterDeadSkillTemplate", new MetaCreator(10411, () => new MonsterDeadSkillTemplate()));
            lookupTable.Add("Metadata.MonsterTransformDescriptor", new MetaCreator(10412, () => new MonsterTransformDescriptor()));
            // MonumentConfig, 10413, precedes MoveDescriptor, 10414, because 'Mon' sorts before
            // 'Mov'. The Move entries then run MoveDescriptor, MoveToCharacter, MoveToPosition and
            // MoveToWaypoint up to 10417, with 'MoveD' sorting ahead of 'MoveT'.
            lookupTable.Add("Metadata.MonumentConfig",
            new MetaCreator(10413, () => new MonumentConfig())
                );
            lookupTable.Add("Metadata.MoveDescriptor",
            new MetaCreator(10414, () => new MoveDescriptor())
                );
            lookupTable.Add("Metadata.MoveToCharacterDescriptor", new MetaCreator(10415, () => new MoveToCharacterDescriptor()));
            lookupTable.Add("Metadata.MoveToPositionDescriptor", new MetaCreator(10416, () => new MoveToPositionDescriptor()));
            lookupTable.Add("Metadata.MoveToWaypointDescriptor", new MetaCreator(10417, () => new MoveToWaypointDescriptor()));
            lookupTable.Add("Metadata.MultiEventFiredDescriptor", new MetaCreator(10418, () => new MultiEventFiredDescriptor()));
            lookupTable.Add("Metadata.MutexGroupTemplate", new MetaCreator(10419, () => new MutexGroupTemplate()));
            lookupTable.Add("Metadata.NetErrorInfoConfig", new MetaCreator(10420, () => new NetErrorInfoConfig()));
            lookupTable.Add("Metadata.NetErrorInfoConfig+ErrorItem",
            new MetaCreator(10421, () => new NetErrorInfoConfig.ErrorItem())
                );
            lookupTable.Add("Metadata.NetworkConfig", new MetaCreator(10422, () => new NetworkConfig()));
            lookupTable.Add("Metadata.NoCyberOilDescriptor", new MetaCreator(10423, () => new NoCyberOilDescriptor()));
            lookupTable.Add("Metadata.NoMainTargetDescriptor", new MetaCreator(10424, () => new NoMainTargetDescriptor()));
            lookupTable.Add("Metadata.NormalMonsterMetadata",
            new MetaCreator(10425, () => new NormalMonsterMetadata())
                );
            // NotObtainEquipStatsConfig, 10426, is followed by its nested GradeItem, 10427, and
            // LocationItem, 10428. The NPC entries come after these, since without case 'not'
            // precedes 'npc'.
            lookupTable.Add("Metadata.NotObtainEquipStatsConfig",

            new MetaCreator(10426, () => new NotObtainEquipStatsConfig())
                );
            lookupTable.Add("Metadata.NotObtainEquipStatsConfig+GradeItem",

            new MetaCreator(10427, () => new NotObtainEquipStatsConfig.GradeItem())
                );
            lookupTable.Add("Metadata.NotObtainEquipStatsConfig+LocationItem",

            new MetaCreator(10428, () => new NotObtainEquipStatsConfig.LocationItem())
                );
            lookupTable.Add("Metadata.NPCAttributeData", new MetaCreator(10429, () => new NPCAttributeData()));
            lookupTable.Add("Metadata.NPCTemplate", new MetaCreator(10430, () => new NPCTemplate()));
            // NPCTemplate+AdvancePresentData, 10431, shares its simple name with the top-level
            // AdvancePresentData at 10015 and with PalletTemplate+AdvancePresentData at 10475. The
            // lambda writes NPCTemplate.AdvancePresentData; written bare, the name would bind to
            // the top-level class and this key would build that one instead.
            lookupTable.Add("Metadata.NPCTemplate+AdvancePresentData", new MetaCreator(10431, () => new NPCTemplate.AdvancePresentData()));
            lookupTable.Add("Metadata.NPCTemplate+CommonActionData", new MetaCreator(10432, () => new NPCTemplate.CommonActionData()));
            lookupTable.Add("Metadata.NPCTemplate+DesignerCustomParam", new MetaCreator(10433, () => new NPCTemplate.DesignerCustomParam()));
            lookupTable.Add("Metadata.NPCTemplate+ExternalModelData", new MetaCreator(10434, () => new NPCTemplate.ExternalModelData()));
            // PresentData has three registrations: NPCTemplate+PresentData here at 10435,
            // PalletTemplate+PresentData at 10479 and the top-level Metadata.PresentData at 10565.
            // NPCTemplate's five nested entries, 10431 to 10435, follow the outer class at 10430
            // in order of inner name.
            lookupTable.Add("Metadata.NPCTemplate+PresentData", new MetaCreator(10435, () => new NPCTemplate.PresentData()));
            lookupTable.Add("Metadata.ObjectData", new MetaCreator(10436, () => new ObjectData()));
            lookupTable.Add("Metadata.ObjectMeta", new MetaCreator(10437, () => new ObjectMeta()));
            lookupTable.Add("Metadata.OldUserReturnPanelTemplate",

            new MetaCreator(10438, () => new OldUserReturnPanelTemplate())
                );
            lookupTable.Add("Metadata.OldUserReturnTemplate", new MetaCreator(10439, () => new OldUserReturnTemplate()));
            lookupTable.Add("Metadata.OnAreaDescriptor", new MetaCreator(10440, () => new OnAreaDescriptor()));
            lookupTable.Add("Metadata.OnAreaMonsterCountDescriptor", new MetaCreator(10441, () => new OnAreaMonsterCountDescriptor()));
            lookupTable.Add("Metadata.OnAutoDrinkPotionDescriptor", new MetaCreator(10442, () => new OnAutoDrinkPotionDescriptor()));
            lookupTable.Add("Metadata.OnAutoFightDescriptor", new MetaCreator(10443, () => new OnAutoFightDescriptor()));
            lookupTable.Add("Metadata.OnCareerDescriptor", new MetaCreator(10444, () => new OnCareerDescriptor()));
            lookupTable.Add("Metadata.OnDangerThreatensDescriptor",

            new MetaCreator(10445, () => new OnDangerThreatensDescriptor())
                );
            lookupTable.Add("Metadata.OnDeadMonsterCountDescriptor", new MetaCreator(10446, () => new OnDeadMonsterCountDescriptor()));
            lookupTable.Add("Metadata.OnDistanceExceedDescriptor",

            new MetaCreator(10447, () => new OnDistanceExceedDescriptor())
                );
            lookupTable.Add("Metadata.OnDollPoseDescriptor", new MetaCreator(10448, () => new OnDollPoseDescriptor()));
            lookupTable.Add("Metadata.OnGroupMonsterCountDescriptor", new MetaCreator(10449, () => new OnGroupMonsterCountDescriptor()));
            lookupTable.Add("Metadata.OnInteractDescriptor", new MetaCreator(10450, () => new OnInteractDescriptor()));
            lookupTable.Add("Metadata.OnMasterThatSkillCastingDescriptor",

            new MetaCreator(10451, () => new OnMasterThatSkillCastingDescriptor())
                );
            lookupTable.Add("Metadata.OnNamedCounterDescriptor", new MetaCreator(10452, () => new OnNamedCounterDescriptor()));
            lookupTable.Add("Metadata.OnPalletDescriptor", new MetaCreator(10453, () => new OnPalletDescriptor()));
            lookupTable.Add("Metadata.OnPetDescriptor", new MetaCreator(10454, () => new OnPetDescriptor()));
            lookupTable.Add("Metadata.OnPlayerDescriptor", new MetaCreator(10455, () => new OnPlayerDescriptor()));
            lookupTable.Add("Metadata.OnPotionDescriptor", new MetaCreator(10456, () => new OnPotionDescriptor()));
            lookupTable.Add("Metadata.OnSearchSkillDescriptor", new MetaCreator(10457, () => new OnSearchSkillDescriptor()));
            lookupTable.Add("Metadata.OnSearchTargetDescriptor", new MetaCreator(10458, () => new OnSearchTargetDescriptor()));
            lookupTable.Add("Metadata.OnSelectTargetDescriptor", new MetaCreator(10459, () => new OnSelectTargetDescriptor()));
            lookupTable.Add("Metadata.OnSpawnedGroupDescriptor", new MetaCreator(10460, () => new OnSpawnedGroupDescriptor()));
            // The On...Descriptor run, from OnAreaDescriptor at 10440 to OnTutorialDescriptor at
            // 10464, is twenty-five classes sorted by the word after 'On'.
            // OnSurroundingTargetDamagedDescriptor, 10461, precedes
            // OnTargetCastSpecifiedSkillDescriptor, 10462, 'S' before 'T'.
            lookupTable.Add("Metadata.OnSurroundingTargetDamagedDescriptor",

            new MetaCreator(10461, () => new OnSurroundingTargetDamagedDescriptor())
                );
            lookupTable.Add("Metadata.OnTargetCastSpecifiedSkillDescriptor",

            new MetaCreator(10462, () => new OnTargetCastSpecifiedSkillDescriptor())
                );
            lookupTable.Add("Metadata.OnTimerDescriptor", new MetaCreator(10463, () => new OnTimerDescriptor()));
            lookupTable.Add("Metadata.OnTutorialDescriptor", new MetaCreator(10464, () => new OnTutorialDescriptor()));
            lookupTable.Add("Metadata.OpenChestDescriptor", new MetaCreator(10465, () => new OpenChestDescriptor()));
            lookupTable.Add("Metadata.OpenUIDescriptor", new MetaCreator(10466, () => new OpenUIDescriptor()));
            lookupTable.Add("Metadata.OperationAchieveTemplate", new MetaCreator(10467, () => new OperationAchieveTemplate()));
            lookupTable.Add("Metadata.OperationActivityTemplate",
            new MetaCreator(10468, () => new OperationActivityTemplate())
                );
            lookupTable.Add("Metadata.OperationChargeTemplate", new MetaCreator(10469, () => new OperationChargeTemplate()));
            lookupTable.Add("Metadata.OperationShowTemplate", new MetaCreator(10470, () => new OperationShowTemplate()));
            lookupTable.Add("Metadata.OperationSignTemplate", new MetaCreator(10471, () => new OperationSignTemplate()));
            lookupTable.Add("Metadata.OriginTowerTeamTemplate", new MetaCreator(10472, () => new OriginTowerTeamTemplate()));
            lookupTable.Add("Metadata.OutOfControlDescriptor", new MetaCreator(10473, () => new OutOfControlDescriptor()));
            lookupTable.Add("Metadata.PalletTemplate",
            new MetaCreator(10474, () => new PalletTemplate())
                );
            // PalletTemplate's nested classes, AdvancePresentData at 10475 through PresentData at
            // 10479, reuse some of NPCTemplate's inner names, and CommonActionData also appears
            // twice, at 10432 and 10476. Each pair stays distinct only through the outer-class
            // part of the key and the qualified name in the lambda.
            lookupTable.Add("Metadata.PalletTemplate+AdvancePresentData",

            new MetaCreator(10475, () => new PalletTemplate.AdvancePresentData())
                );
            lookupTable.Add("Metadata.PalletTemplate+CommonActionData", new MetaCreator(10476, () => new PalletTemplate.CommonActionData()));
            lookupTable.Add("Metadata.PalletTemplate+PalletAttributeData", new MetaCreator(10477, () => new PalletTemplate.PalletAttributeData()));
            lookupTable.Add("Metadata.PalletTemplate+PalletStateData", new MetaCreator(10478, () => new PalletTemplate.PalletStateData()));
            lookupTable.Add("Metadata.PalletTemplate+PresentData", new MetaCreator(10479, () => new PalletTemplate.PresentData()));
            lookupTable.Add("Metadata.PalletUnitMetadata", new MetaCreator(10480, () => new PalletUnitMetadata()));
            lookupTable.Add("Metadata.PauseStageTimerDescriptor", new MetaCreator(10481, () => new PauseStageTimerDescriptor()));
            lookupTable.Add("Metadata.PetBubbleDescriptor", new MetaCreator(10482, () => new PetBubbleDescriptor()));
            lookupTable.Add("Metadata.PetBubbleMetadata", new MetaCreator(10483, () => new PetBubbleMetadata()));
            lookupTable.Add("Metadata.PetBubbleMetadata+RandomPetBubbleItem",

            new MetaCreator(10484, () => new PetBubbleMetadata.RandomPetBubbleItem())
                );
            lookupTable.Add("Metadata.PetBubbleTemplate", new MetaCreator(10485, () => new PetBubbleTemplate()));
            lookupTable.Add("Metadata.PetCombatPowerRateTemplate", new MetaCreator(10486, () => new PetCombatPowerRateTemplate()));
            lookupTable.Add("Metadata.PetCombineSkillBonusTemplate", new MetaCreator(10487, () => new PetCombineSkillBonusTemplate()));
            // PetCombineSkillBonusTemplate+ConfigItem, 10488, precedes PetCombineSkillTemplate,
            // 10489, because 'PetCombineSkillB' sorts before 'PetCombineSkillT'. SlavePetCareer,
            // 10490, is nested in the latter.
            lookupTable.Add("Metadata.PetCombineSkillBonusTemplate+ConfigItem",

            new MetaCreator(10488, () => new PetCombineSkillBonusTemplate.ConfigItem())
                );
            lookupTable.Add("Metadata.PetCombineSkillTemplate", new MetaCreator(10489, () => new PetCombineSkillTemplate()));
            lookupTable.Add("Metadata.PetCombineSkillTemplate+SlavePetCareer",

            new MetaCreator(10490, () => new PetCombineSkillTemplate.SlavePetCareer())
                );
            lookupTable.Add("Metadata.PetConstantConfig", new MetaCreator(10491, () => new PetConstantConfig()));
            lookupTable.Add("Metadata.PetConstellationCombineSkillAddConfig",

            new MetaCreator(10492, () => new PetConstellationCombineSkillAddConfig())
                );
            // The PetConstellation entries, 10492 to 10497, order by the word after
            // 'PetConstellation': CombineSkillAdd, MainStar, then four ViceStar classes.
            // ViceStarActiveConditionTemplate, 10494, precedes ViceStarActiveTemplate, 10495,
            // because 'ActiveC' sorts before 'ActiveT'.
            lookupTable.Add("Metadata.PetConstellationMainStarTemplate",

            new MetaCreator(10493, () => new PetConstellationMainStarTemplate())
                );
            lookupTable.Add("Metadata.PetConstellationViceStarActiveConditionTemplate",

            new MetaCreator(10494, () => new PetConstellationViceStarActiveConditionTemplate())
                );
            lookupTable.Add("Metadata.PetConstellationViceStarActiveTemplate",

            new MetaCreator(10495, () => new PetConstellationViceStarActiveTemplate())
                );
            lookupTable.Add("Metadata.PetConstellationViceStarCombineSkillTemplate",

            new MetaCreator(10496, () => new PetConstellationViceStarCombineSkillTemplate())
                );
            lookupTable.Add("Metadata.PetConstellationViceStarTemplate",

            new MetaCreator(10497, () => new PetConstellationViceStarTemplate())
                );
            lookupTable.Add("Metadata.PetDecomposeConfig", new MetaCreator(10498, () => new PetDecomposeConfig()));
            lookupTable.Add("Metadata.PetEatFishTemplate", new MetaCreator(10499, () => new PetEatFishTemplate()));
            lookupTable.Add("Metadata.PetGradationGradesConfig",
            new MetaCreator(10500, () => new PetGradationGradesConfig())
                );
            // PetGradationGradesConfig+PetGradationGradesConfigItem, 10501, follows its outer
            // class at 10500. The inner class repeats the outer name with 'Item' added, and the
            // key spells both out in full with '+' between them.
            lookupTable.Add("Metadata.PetGradationGradesConfig+PetGradationGradesConfigItem",

            new MetaCreator(10501, () => new PetGradationGradesConfig.PetGradationGradesConfigItem())
                );
            lookupTable.Add("Metadata.PetGradationStatTemplate", new MetaCreator(10502, () => new PetGradationStatTemplate()));
            lookupTable.Add("Metadata.PetGradationStatUp", new MetaCreator(10503, () => new PetGradationStatUp()));
            lookupTable.Add("Metadata.PetLevelGradesConfig", new MetaCreator(10504, () => new PetLevelGradesConfig()));
            lookupTable.Add("Metadata.PetLevelGradesConfig+PetLevelGradesConfigItem",

            new MetaCreator(10505, () => new PetLevelGradesConfig.PetLevelGradesConfigItem())
                );
            lookupTable.Add("Metadata.PetLevelStatTemplate", new MetaCreator(10506, () => new PetLevelStatTemplate()));
            lookupTable.Add("Metadata.PetMatesSkillTemplate", new MetaCreator(10507, () => new PetMatesSkillTemplate()));
            lookupTable.Add("Metadata.PetMatesSkillTemplate+PetStar",

            new MetaCreator(10508, () => new PetMatesSkillTemplate.PetStar())
                );
            lookupTable.Add("Metadata.PetMatesSkillTemplate+RequirePet",

            new MetaCreator(10509, () => new PetMatesSkillTemplate.RequirePet())
                );
            // PetMatesSkillTemplate+RequirePetStar, 10510, and the top-level RequirePetStar,
            // 10594, are different classes with the same simple name. The nested key carries its
            // outer class while the top-level key is just 'Metadata.RequirePetStar'. Each lambda
            // binds to its own type because one qualifies the name and the other does not.
            lookupTable.Add("Metadata.PetMatesSkillTemplate+RequirePetStar",

            new MetaCreator(10510, () => new PetMatesSkillTemplate.RequirePetStar())
                );
            lookupTable.Add("Metadata.PetMateTemplate",
            new MetaCreator(10511, () => new PetMateTemplate())
                );
            lookupTable.Add("Metadata.PetPiecesStoreTemplate",
            new MetaCreator(10512, () => new PetPiecesStoreTemplate())
                );
            lookupTable.Add("Metadata.PetQualityStarScalar", new MetaCreator(10513, () => new PetQualityStarScalar()));
            lookupTable.Add("Metadata.PetQualityStarScalarTemplate", new MetaCreator(10514, () => new PetQualityStarScalarTemplate()));
            lookupTable.Add("Metadata.PetRebirthConfig", new MetaCreator(10515, () => new PetRebirthConfig()));
            lookupTable.Add("Metadata.PetResourceTemplate",
            new MetaCreator(10516, () => new PetResourceTemplate())
                );
            lookupTable.Add("Metadata.PetRoomBuffTemplate",
            new MetaCreator(10517, () => new PetRoomBuffTemplate())
                );
            lookupTable.Add("Metadata.PetShowConfig",
            new MetaCreator(10518, () => new PetShowConfig())
                );
            lookupTable.Add("Metadata.PetShowConfig+PetShowInfo", new MetaCreator(10519, () => new PetShowConfig.PetShowInfo()));
            lookupTable.Add("Metadata.PetSkillGroup",
            new MetaCreator(10520, () => new PetSkillGroup())
                );
            lookupTable.Add("Metadata.PetStarLevelGradesConfig", new MetaCreator(10521, () => new PetStarLevelGradesConfig()));
            lookupTable.Add("Metadata.PetStarLevelGradesConfig+PetStarLevelGradesConfigItem",

            new MetaCreator(10522, () => new PetStarLevelGradesConfig.PetStarLevelGradesConfigItem())
                );
            lookupTable.Add("Metadata.PetStarTemplate", new MetaCreator(10523, () => new PetStarTemplate()));
            lookupTable.Add("Metadata.PetStarTemplate+PetStarProperty", new MetaCreator(10524, () => new PetStarTemplate.PetStarProperty()));
            // PetStarTemplate+PetStarProperty, 10524, comes right before PetStat, 10525. Without
            // case, 'petstart' precedes 'petstat' because 'r' sorts before 't', so the nested
            // entry falls ahead of PetStat.
            lookupTable.Add("Metadata.PetStat",
            new MetaCreator(10525, () => new PetStat())
                );
            lookupTable.Add("Metadata.PetSystemConfig",
            new MetaCreator(10526, () => new PetSystemConfig())
                );
            lookupTable.Add("Metadata.PetTemplate",
            new MetaCreator(10527, () => new PetTemplate())
                );
            lookupTable.Add("Metadata.PetTemplate+LabelGroup",
            new MetaCreator(10528, () => new PetTemplate.LabelGroup())
                );
            lookupTable.Add("Metadata.PetTemplate+PetPentagon",
            new MetaCreator(10529, () => new PetTemplate.PetPentagon())
                );
            lookupTable.Add("Metadata.PetTemplate+PetStatMulti",
            new MetaCreator(10530, () => new PetTemplate.PetStatMulti())
                );
            lookupTable.Add("Metadata.PetTransformDescriptor", new MetaCreator(10531, () => new PetTransformDescriptor()));
            lookupTable.Add("Metadata.PetUnlockTemplate",
            new MetaCreator(10532, () => new PetUnlockTemplate())
                );
            lookupTable.Add("Metadata.PetUnlockTemplate+PetUnlockCondition",

            new MetaCreator(10533, () => new PetUnlockTemplate.PetUnlockCondition())
                );
            lookupTable.Add("Metadata.PetUpgradeGradationTemplate", new MetaCreator(10534, () => new PetUpgradeGradationTemplate()));
            // PetUpgradeGradationTemplate+GradationUpFishGroup takes 10535. The three PetUpgrade
            // templates, Gradation at 10534, Level at 10536 and Star at 10537, sort by the word
            // after 'PetUpgrade', each followed by its nested entry where it has one.
            lookupTable.Add("Metadata.PetUpgradeGradationTemplate+GradationUpFishGroup",

            new MetaCreator(10535, () => new PetUpgradeGradationTemplate.GradationUpFishGroup())
                );
            lookupTable.Add("Metadata.PetUpgradeLevelTemplate", new MetaCreator(10536, () => new PetUpgradeLevelTemplate()));
            lookupTable.Add("Metadata.PetUpgradeStarTemplate",
            new MetaCreator(10537, () => new PetUpgradeStarTemplate())
                );
            lookupTable.Add("Metadata.PetUpgradeStarTemplate+PetUpgradeStar",

            new MetaCreator(10538, () => new PetUpgradeStarTemplate.PetUpgradeStar())
                );
            lookupTable.Add("Metadata.PhoneTypeConfig", new MetaCreator(10539, () => new PhoneTypeConfig()));
            lookupTable.Add("Metadata.PhoneTypeConfig+PhoneDetail", new MetaCreator(10540, () => new PhoneTypeConfig.PhoneDetail()));
            lookupTable.Add("Metadata.PlatformNameConfig", new MetaCreator(10541, () => new PlatformNameConfig()));
            lookupTable.Add("Metadata.PlatformNameConfig+PlatformName",

            new MetaCreator(10542, () => new PlatformNameConfig.PlatformName())
                );
            lookupTable.Add("Metadata.PlayActionDescriptor",
            new MetaCreator(10543, () => new PlayActionDescriptor())
                );
            lookupTable.Add("Metadata.PlayActionParamMetadata",
            new MetaCreator(10544, () => new PlayActionParamMetadata())
                );
            lookupTable.Add("Metadata.PlayCutSceneAnimDescriptor",

            new MetaCreator(10545, () => new PlayCutSceneAnimDescriptor())
                );
            lookupTable.Add("Metadata.PlayerBirthPointMetadata", new MetaCreator(10546, () => new PlayerBirthPointMetadata()));
            // PlayerLevelPetCombatPowerRateTemplate, 10547, is a separate key from
            // PetCombatPowerRateTemplate, 10486. Sorting by leading letters puts them far apart
            // although their endings match.
            lookupTable.Add("Metadata.PlayerLevelPetCombatPowerRateTemplate",

            new MetaCreator(10547, () => new PlayerLevelPetCombatPowerRateTemplate())
                );
            lookupTable.Add("Metadata.PlayerPetResonance", new MetaCreator(10548, () => new PlayerPetResonance()));
            lookupTable.Add("Metadata.PlayerPetResonanceConfig", new MetaCreator(10549, () => new PlayerPetResonanceConfig()));
            lookupTable.Add("Metadata.PlayerPetResonanceStatTemplate",

            new MetaCreator(10550, () => new PlayerPetResonanceStatTemplate())
                );
            lookupTable.Add("Metadata.PlayerTemplate",
            new MetaCreator(10551, () => new PlayerTemplate())
                );
            lookupTable.Add("Metadata.PlayerTemplate+LevelStat",
            new MetaCreator(10552, () => new PlayerTemplate.LevelStat())
                );
            lookupTable.Add("Metadata.PlayerTemplate+Stat",
            new MetaCreator(10553, () => new PlayerTemplate.Stat())
                );
            lookupTable.Add("Metadata.PlayQueuedActionParamMetadata",

            new MetaCreator(10554, () => new PlayQueuedActionParamMetadata())
                );
            lookupTable.Add("Metadata.PlaySoundDescriptor", new MetaCreator(10555, () => new PlaySoundDescriptor()));
            lookupTable.Add("Metadata.PlaySoundParamMetadata", new MetaCreator(10556, () => new PlaySoundParamMetadata()));
            lookupTable.Add("Metadata.PointDifficultyTemplate", new MetaCreator(10557, () => new PointDifficultyTemplate()));
            lookupTable.Add("Metadata.Polygen2DMetadata", new MetaCreator(10558, () => new Polygen2DMetadata()));
            // Polygen2DMetadata+Vector2Metadata, 10559, is nested under Polygen2DMetadata at
            // 10558. The key uses the names exactly as declared, and any lookup must use the same
            // spelling to hit.
            lookupTable.Add("Metadata.Polygen2DMetadata+Vector2Metadata",

            new MetaCreator(10559, () => new Polygen2DMetadata.Vector2Metadata())
                );
            lookupTable.Add("Metadata.PortalGateTemplate", new MetaCreator(10560, () => new PortalGateTemplate()));
            lookupTable.Add("Metadata.PowerEquilibriumConfig", new MetaCreator(10561, () => new PowerEquilibriumConfig()));
            // PowerEquilibriumConfig+StatRate, 10562, sits between its outer class at 10561 and
            // PowerSuppressTemplate, 10563, because 'PowerE' sorts before 'PowerS'.
            lookupTable.Add("Metadata.PowerEquilibriumConfig+StatRate",

            new MetaCreator(10562, () => new PowerEquilibriumConfig.StatRate())
                );
            lookupTable.Add("Metadata.PowerSuppressTemplate", new MetaCreator(10563, () => new PowerSuppressTemplate()));
            lookupTable.Add("Metadata.PremiumTemplate",
            new MetaCreator(10564, () => new PremiumTemplate())
                );
            lookupTable.Add("Metadata.PresentData", new MetaCreator(10565, () => new PresentData()));
            lookupTable.Add("Metadata.PropsItemConfig", new MetaCreator(10566, () => new PropsItemConfig()));
            lookupTable.Add("Metadata.PropsItemTemplate", new MetaCreator(10567, () => new PropsItemTemplate()));
            lookupTable.Add("Metadata.PushMessageAndroidConfig", new MetaCreator(10568, () => new PushMessageAndroidConfig()));
            // PushMessageAndroidConfig+CommonPushMessage (10569) and
            // PushMessageIOSConfig+CommonPushMessage (10572) are separate nested classes, as are
            // their NotLoggedInPushMessage siblings at 10570 and 10573. The Android group precedes
            // the IOS group because 'PushMessageA' sorts before 'PushMessageI'.
            lookupTable.Add("Metadata.PushMessageAndroidConfig+CommonPushMessage",

            new MetaCreator(10569, () => new PushMessageAndroidConfig.CommonPushMessage())
                );
            lookupTable.Add("Metadata.PushMessageAndroidConfig+NotLoggedInPushMessage",

            new MetaCreator(10570, () => new PushMessageAndroidConfig.NotLoggedInPushMessage())
                );
            lookupTable.Add("Metadata.PushMessageIOSConfig", new MetaCreator(10571, () => new PushMessageIOSConfig()));
            lookupTable.Add("Metadata.PushMessageIOSConfig+CommonPushMessage",

            new MetaCreator(10572, () => new PushMessageIOSConfig.CommonPushMessage())
                );
            lookupTable.Add("Metadata.PushMessageIOSConfig+NotLoggedInPushMessage",

            new MetaCreator(10573, () => new PushMessageIOSConfig.NotLoggedInPushMessage())
                );
            lookupTable.Add("Metadata.RadialBlurParamMetadata", new MetaCreator(10574, () => new RadialBlurParamMetadata()));
            // RandomMoveDescriptor, 10575, RandomSelectSkillDescriptor, 10576, and RandomSingle,
            // 10577, follow each other in this order. After 'Random', 'M' precedes 'S', and 'Se'
            // precedes 'Si' because 'e' sorts before 'i'.
            lookupTable.Add("Metadata.RandomMoveDescriptor",
            new MetaCreator(10575, () => new RandomMoveDescriptor())
                );
            lookupTable.Add("Metadata.RandomSelectSkillDescriptor",

            new MetaCreator(10576, () => new RandomSelectSkillDescriptor())
                );
            lookupTable.Add("Metadata.RandomSingle", new MetaCreator(10577, () => new RandomSingle()));
            lookupTable.Add("Metadata.RankArenaRobotsTemplate", new MetaCreator(10578, () => new RankArenaRobotsTemplate()));
            lookupTable.Add("Metadata.RankAwardConfig", new MetaCreator(10579, () => new RankAwardConfig()));
            lookupTable.Add("Metadata.RankAwardConfig+RankAward", new MetaCreator(10580, () => new RankAwardConfig.RankAward()));
            lookupTable.Add("Metadata.RankAwardConfig+RankAwardItem", new MetaCreator(10581, () => new RankAwardConfig.RankAwardItem()));
            lookupTable.Add("Metadata.RankGotoWinTemplate", new MetaCreator(10582, () => new RankGotoWinTemplate()));
            lookupTable.Add("Metadata.RankTemplate", new MetaCreator(10583, () => new RankTemplate()));
            lookupTable.Add("Metadata.RareMonsterMetadata", new MetaCreator(10584, () => new RareMonsterMetadata()));
            lookupTable.Add("Metadata.RareMonsterPointTemplate", new MetaCreator(10585, () => new RareMonsterPointTemplate()));
            lookupTable.Add("Metadata.RecastFoodTemplate", new MetaCreator(10586, () => new RecastFoodTemplate()));
            lookupTable.Add("Metadata.ReceiveDamageDescriptor", new MetaCreator(10587, () => new ReceiveDamageDescriptor()));
            lookupTable.Add("Metadata.RecipeGroupTemplate", new MetaCreator(10588, () => new RecipeGroupTemplate()));
            lookupTable.Add("Metadata.RecipeGroupTemplate+ItemTypeLimit", new MetaCreator(10589, () => new RecipeGroupTemplate.ItemTypeLimit()));
            lookupTable.Add("Metadata.RecipeWorkTemplate",
            new MetaCreator(10590, () => new RecipeTemplate())
                );
            lookupTable.Add("Metadata.RecipeWorkTemplate+Item",

            new MetaCreator(10591, () => new RecipeTemplate.Item())
                );
            lookupTable.Add("Metadata.Rectangle2DMetadata", new MetaCreator(10592, () => new Rectangle2DMetadata()));
            lookupTable.Add("Metadata.RemainFishTimesDescriptor", new MetaCreator(10593, () => new RemainFishTimesDescriptor()));
            lookupTable.Add("Metadata.RequirePetStar",
            new MetaCreator(10594, () => new RequirePetStar())
                );
            lookupTable.Add("Metadata.ResourceVisiblityParamMetadata",

            new MetaCreator(10595, () => new ResourceVisiblityParamMetadata())
                );
            lookupTable.Add("Metadata.ResultExpress", new MetaCreator(10596, () => new ResultExpress()));
            lookupTable.Add("Metadata.RoleLocaleConfig", new MetaCreator(10597, () => new RoleLocaleConfig()));
            lookupTable.Add("Metadata.RoomAwardTemplate", new MetaCreator(10598, () => new RoomAwardTemplate()));
            lookupTable.Add("Metadata.RoomTemplate", new MetaCreator(10599, () => new RoomTemplate()));
            lookupTable.Add("Metadata.RotateDescriptor", new MetaCreator(10600, () => new RotateDescriptor()));
            lookupTable.Add("Metadata.RotateToCharacterDescriptor", new MetaCreator(10601, () => new RotateToCharacterDescriptor()));
            lookupTable.Add("Metadata.RotateToCharacterDurationDescriptor",

            new MetaCreator(10602, () => new RotateToCharacterDurationDescriptor())
                );
            lookupTable.Add("Metadata.RotateToPositionDescriptor",

            new MetaCreator(10603, () => new RotateToPositionDescriptor())
                );
            lookupTable.Add("Metadata.RunScriptDescriptor",
            new MetaCreator(10604, () => new RunScriptDescriptor())
                );
            lookupTable.Add("Metadata.SacrificeConfig", new MetaCreator(10605, () => new SacrificeConfig()));
            // SacrificeConfig+SacrificeItemsConfig, 10606, follows its outer class at 10605. Both
            // names end in Config; only the '+' in the key shows which one is nested.
            lookupTable.Add("Metadata.SacrificeConfig+SacrificeItemsConfig",

            new MetaCreator(10606, () => new SacrificeConfig.SacrificeItemsConfig())
                );
            lookupTable.Add("Metadata.SaleShopTemplate", new MetaCreator(10607, () => new SaleShopTemplate()));
            lookupTable.Add("Metadata.SceneBigMemoryCacheConfig", new MetaCreator(10608, () => new SceneBigMemoryCacheConfig()));
            lookupTable.Add("Metadata.SceneDataTemplate", new MetaCreator(10609, () => new SceneDataTemplate()));
            lookupTable.Add("Metadata.ScreenFadeParamMetadata", new MetaCreator(10610, () => new ScreenFadeParamMetadata()));
            lookupTable.Add("Metadata.SearchPlayerDescriptor", new MetaCreator(10611, () => new SearchPlayerDescriptor()));
            lookupTable.Add("Metadata.SearchTargetData", new MetaCreator(10612, () => new SearchTargetData()));
            lookupTable.Add("Metadata.SearchTargetDescriptor", new MetaCreator(10613, () => new SearchTargetDescriptor()));
            lookupTable.Add("Metadata.SecretRoomPointTemplate", new MetaCreator(10614, () => new SecretRoomPointTemplate()));
            lookupTable.Add("Metadata.Sector2DMetadata", new MetaCreator(10615, () => new Sector2DMetadata()));
            lookupTable.Add("Metadata.SectorCylinderMetadata", new MetaCreator(10616, () => new SectorCylinderMetadata()));
            lookupTable.Add("Metadata.SelectSkillDescriptor", new MetaCreator(10617, () => new SelectSkillDescriptor()));
            // SelectSkillDescriptor+SkillData, 10618, follows its outer class at 10617 and
            // precedes SelectTargetData, 10619, because 'SelectS' sorts before 'SelectT'.
            lookupTable.Add("Metadata.SelectSkillDescriptor+SkillData", new MetaCreator(10618, () => new SelectSkillDescriptor.SkillData()));
            lookupTable.Add("Metadata.SelectTargetData", new MetaCreator(10619, () => new SelectTargetData()));
            lookupTable.Add("Metadata.SelectTargetDescriptor", new MetaCreator(10620, () => new SelectTargetDescriptor()));
            lookupTable.Add("Metadata.SelectTargetPriorities", new MetaCreator(10621, () => new SelectTargetPriorities()));
            lookupTable.Add("Metadata.SeriesTemplate",
            new MetaCreator(10622, () => new SeriesTemplate())
                );
            lookupTable.Add("Metadata.SeriesTemplate+CareerItem", new MetaCreator(10623, () => new SeriesTemplate.CareerItem()));
            lookupTable.Add("Metadata.ServerConfig",
            new MetaCreator(10624, () => new ServerConfig())
                );
            lookupTable.Add("Metadata.ServerInformationTemplate",

            new MetaCreator(10625, () => new ServerInformationTemplate())
                );
            lookupTable.Add("Metadata.SetGuidePathUseableDescriptor",

            new MetaCreator(10626, () => new SetGuidePathUseableDescriptor())
                );
            lookupTable.Add("Metadata.ShakeParamMetadata", new MetaCreator(10627, () => new ShakeParamMetadata()));
            lookupTable.Add("Metadata.ShowUIFightChaseMonsterDescriptor",

            new MetaCreator(10628, () => new ShowUIFightChaseMonsterDescriptor())
                );
            lookupTable.Add("Metadata.ShowUISequenceTextDescriptor", new MetaCreator(10629, () => new ShowUISequenceTextDescriptor()));
            lookupTable.Add("Metadata.SkillBonusTemplate", new MetaCreator(10630, () => new SkillBonusTemplate()));
            lookupTable.Add("Metadata.SkillCategoryConfig", new MetaCreator(10631, () => new SkillCategoryConfig()));
            lookupTable.Add("Metadata.SkillCategoryConfigItem", new MetaCreator(10632, () => new SkillCategoryConfigItem()));
            // The top-level SkillConfig, 10633, carries three nested classes at 10634 to 10636:
            // PassiveSkillCoreConfig, SkillCoreConfig and TransSkillConfig, in alphabetical order.
            // Its key 'Metadata.SkillConfig' is distinct from the two nested SkillConfig keys
            // under ArenaSparringTemplate and GuildTechSkillTemplate.
            lookupTable.Add("Metadata.SkillConfig", new MetaCreator(10633, () => new SkillConfig()));
            lookupTable.Add("Metadata.SkillConfig+PassiveSkillCoreConfig",
            new MetaCreator(10634, () => new SkillConfig.PassiveSkillCoreConfig())
                );
            lookupTable.Add("Metadata.SkillConfig+SkillCoreConfig",
            new MetaCreator(10635, () => new SkillConfig.SkillCoreConfig())
                );
            lookupTable.Add("Metadata.SkillConfig+TransSkillConfig",
            new MetaCreator(10636, () => new SkillConfig.TransSkillConfig())
                );
            lookupTable.Add("Metadata.SkillCoreTemplate", new MetaCreator(10637, () => new SkillCoreTemplate()));
            lookupTable.Add("Metadata.SkillDisplayTemplate", new MetaCreator(10638, () => new SkillDisplayTemplate()));
            // SkillID, 10639, keeps its capital D in the key, and because matching is
            // case-sensitive, 'Metadata.SkillId' would not find it. It sorts after
            // SkillDisplayTemplate, 10638, since 'skilli' follows 'skilld'.
            lookupTable.Add("Metadata.SkillID",
            new MetaCreator(10639, () => new SkillID())
                );
            lookupTable.Add("Metadata.SkillInheritBlacklistConfig",

            new MetaCreator(10640, () => new SkillInheritBlacklistConfig())
                );
            lookupTable.Add("Metadata.SkillItem",
            new MetaCreator(10641, () => new SkillItem())
                );
            lookupTable.Add("Metadata.SkillLevelGradesConfig", new MetaCreator(10642, () => new SkillLevelGradesConfig()));
            // SkillLevelGradesConfig+SkillLevelGradesConfigItem, 10643, is one past its outer
            // class at 10642. That class follows SkillItem, 10641, because 'SkillI' sorts before
            // 'SkillL'.
            lookupTable.Add("Metadata.SkillLevelGradesConfig+SkillLevelGradesConfigItem",

            new MetaCreator(10643, () => new SkillLevelGradesConfig.SkillLevelGradesConfigItem())
                );
            lookupTable.Add("Metadata.SkillMiscConfig",
            new MetaCreator(10644, () => new SkillMiscConfig())
                );
            lookupTable.Add("Metadata.SkillRecommendTemplate",

            new MetaCreator(10645, () => new SkillRecommendTemplate())
                );
            lookupTable.Add("Metadata.SkillRecommendTemplate+SkillCombineItem",

            new MetaCreator(10646, () => new SkillRecommendTemplate.SkillCombineItem())
                );
            lookupTable.Add("Metadata.SkillRecommendTemplate+SkillCombineItems",

            new MetaCreator(10647, () => new SkillRecommendTemplate.SkillCombineItems())
                );
            lookupTable.Add("Metadata.SkillReplaceTemplate", new MetaCreator(10648, () => new SkillReplaceTemplate()));
            lookupTable.Add("Metadata.SkillReplaceTemplate+SkillReplaceInfo",

            new MetaCreator(10649, () => new SkillReplaceTemplate.SkillReplaceInfo())
                );
            lookupTable.Add("Metadata.SkillSlotUnlockLevelConfig",

            new MetaCreator(10650, () => new SkillSlotUnlockLevelConfig())
                );
            // SkillSlotUnlockLevelConfig's nested CareerSlotLevelConfig, 10651, and
            // SlotLevelConfig, 10652, are ordered 'C' before 'S' by inner name and come directly
            // after the outer class at 10650.
            lookupTable.Add("Metadata.SkillSlotUnlockLevelConfig+CareerSlotLevelConfig",

            new MetaCreator(10651, () => new SkillSlotUnlockLevelConfig.CareerSlotLevelConfig())
                );
            lookupTable.Add("Metadata.SkillSlotUnlockLevelConfig+SlotLevelConfig",

            new MetaCreator(10652, () => new SkillSlotUnlockLevelConfig.SlotLevelConfig())
                );
            lookupTable.Add("Metadata.SkillSwitchTemplate", new MetaCreator(10653, () => new SkillSwitchTemplate()));
            lookupTable.Add("Metadata.SkillSwitchTemplate+CharacterStateCondition",

            new MetaCreator(10654, () => new SkillSwitchTemplate.CharacterStateCondition())
                );
            lookupTable.Add("Metadata.SkillSwitchTemplate+MarkCondition",

            new MetaCreator(10655, () => new SkillSwitchTemplate.MarkCondition())
                );
            lookupTable.Add("Metadata.SkillSwitchTemplate+PoseCondition",

            new MetaCreator(10656, () => new SkillSwitchTemplate.PoseCondition())
                );
            lookupTable.Add("Metadata.SkillSwitchTemplate+SkillSwitchInfo",

            new MetaCreator(10657, () => new SkillSwitchTemplate.SkillSwitchInfo())
                );
            lookupTable.Add("Metadata.SmartSelectSkillDescriptor",

            new MetaCreator(10658, () => new SmartSelectSkillDescriptor())
                );
            lookupTable.Add("Metadata.SpawnStageUnitByGroupDescriptor",

            new MetaCreator(10659, () => new SpawnStageUnitByGroupDescriptor())
                );
            // SpawnStageUnitByGroupDescriptor+GroupConfig, 10660, is the second nested
            // GroupConfig, after ArenaPetGroupConfig's at 10050. Its outer class, 10659, precedes
            // SpawnStageUnitDescriptor, 10661, because 'SpawnStageUnitB' sorts before
            // 'SpawnStageUnitD'.
            lookupTable.Add("Metadata.SpawnStageUnitByGroupDescriptor+GroupConfig",

            new MetaCreator(10660, () => new SpawnStageUnitByGroupDescriptor.GroupConfig())
                );
            lookupTable.Add("Metadata.SpawnStageUnitDescriptor",

            new MetaCreator(10661, () => new SpawnStageUnitDescriptor())
                );
            lookupTable.Add("Metadata.SpellAdvancePropertyConfig",

            new MetaCreator(10662, () => new SpellAdvancePropertyConfig())
                );
            // SpellAdvancePropertyConfig+SpellAdvancePropertyKeyConfig, 10663, sits between its
            // outer class at 10662 and SpellAdvancePropertyTemplate at 10664, since
            // 'SpellAdvancePropertyC' sorts before 'SpellAdvancePropertyT'. The Template's nested
            // PropertyStat and Stats follow at 10665 and 10666.
            lookupTable.Add("Metadata.SpellAdvancePropertyConfig+SpellAdvancePropertyKeyConfig",

            new MetaCreator(10663, () => new SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig())
                );
            lookupTable.Add("Metadata.SpellAdvancePropertyTemplate",

            new MetaCreator(10664, () => new SpellAdvancePropertyTemplate())
                );
            lookupTable.Add("Metadata.SpellAdvancePropertyTemplate+PropertyStat",

            new MetaCreator(10665, () => new SpellAdvancePropertyTemplate.PropertyStat())
                );
            lookupTable.Add("Metadata.SpellAdvancePropertyTemplate+Stats",

            new MetaCreator(10666, () => new SpellAdvancePropertyTemplate.Stats())
                );
            lookupTable.Add("Metadata.SpellBasicPropertyTemplate",

            new MetaCreator(10667, () => new SpellBasicPropertyTemplate())
                );
            lookupTable.Add("Metadata.SpellBookStarLevelGradesConfig",

            new MetaCreator(10668, () => new SpellBookStarLevelGradesConfig())
                );
            lookupTable.Add("Metadata.SpellBookStarLevelGradesConfig+SpellBookStarLevelGradesConfigItem",

            new MetaCreator(10669, () => new SpellBookStarLevelGradesConfig.SpellBookStarLevelGradesConfigItem())
                );
            // SpellResolveConfig, 10670, follows the SpellBookStarLevelGradesConfig pair at 10668
            // and 10669 because 'SpellR' sorts after 'SpellB'. Its nested ResolveItem takes 10671.
            lookupTable.Add("Metadata.SpellResolveConfig", new MetaCreator(10670, () => new SpellResolveConfig()));
            lookupTable.Add("Metadata.SpellResolveConfig+ResolveItem",
            new MetaCreator(10671, () => new SpellResolveConfig.ResolveItem())
                );
            lookupTable.Add("Metadata.SpellSkillBonusTemplate",

            new MetaCreator(10672, () => new SpellSkillBonusTemplate())
                );
            lookupTable.Add("Metadata.SpellSkillBonusTemplate+ConfigItem",

            new MetaCreator(10673, () => new SpellSkillBonusTemplate.ConfigItem())
                );
            lookupTable.Add("Metadata.StageAchievementTemplate", new MetaCreator(10674, () => new StageAchievementTemplate()));
            // StageAchievementTemplate+AchievementData, 10675, stays next to its outer class at
            // 10674 and ahead of StageAffixElement, 10676, because 'StageAc' sorts before
            // 'StageAf'.
            lookupTable.Add("Metadata.StageAchievementTemplate+AchievementData",

            new MetaCreator(10675, () => new StageAchievementTemplate.AchievementData())
                );
            lookupTable.Add("Metadata.StageAffixElement", new MetaCreator(10676, () => new StageAffixElement()));
            lookupTable.Add("Metadata.StageAudioMetadata", new MetaCreator(10677, () => new StageAudioMetadata()));
            lookupTable.Add("Metadata.StageChaseTarget", new MetaCreator(10678, () => new StageChaseTarget()));
            lookupTable.Add("Metadata.StageIdentifier", new MetaCreator(10679, () => new StageIdentifier()));
            lookupTable.Add("Metadata.StageLootConfig", new MetaCreator(10680, () => new StageLootConfig()));
            lookupTable.Add("Metadata.StageLootConfig+StageLootItem", new MetaCreator(10681, () => new StageLootConfig.StageLootItem()));
            lookupTable.Add("Metadata.StageLootLevelConfig", new MetaCreator(10682, () => new StageLootLevelConfig()));
            lookupTable.Add("Metadata.StageLootLevelConfig+StageLootLevelItem",

            new MetaCreator(10683, () => new StageLootLevelConfig.StageLootLevelItem())
                );
            lookupTable.Add("Metadata.StageTemplate",
            new MetaCreator(10684, () => new StageTemplate())
                );
            lookupTable.Add("Metadata.StageUnitCreatedEventValue", new MetaCreator(10685, () => new StageUnitCreatedEventValue()));
            lookupTable.Add("Metadata.StageUnitDestroyEventValue", new MetaCreator(10686, () => new StageUnitDestroyEventValue()));
            lookupTable.Add("Metadata.StatRateTemplate", new MetaCreator(10687, () => new StatRateTemplate()));
            // StatScalar, 10688, and StatUp, 10689, follow StatRateTemplate, 10687: 'StatR' sorts
            // before 'StatS', which sorts before 'StatU'. These are top-level classes, unlike the
            // many nested Stat classes, so their keys have no '+'.
            lookupTable.Add("Metadata.StatScalar", new MetaCreator(10688, () => new StatScalar()));
            lookupTable.Add("Metadata.StatUp", new MetaCreator(10689, () => new StatUp()));
            lookupTable.Add("Metadata.StopCutSceneAnimDescriptor",

            new MetaCreator(10690, () => new StopCutSceneAnimDescriptor())
                );
            lookupTable.Add("Metadata.StoryDialogConfig", new MetaCreator(10691, () => new StoryDialogConfig()));
            lookupTable.Add("Metadata.StoryDialogDescriptor", new MetaCreator(10692, () => new StoryDialogDescriptor()));
            // StoryDialogIsPlayingDescriptor, 10693, comes between StoryDialogDescriptor, 10692,
            // and StoryDialogTemplate, 10694, by the letter after 'StoryDialog': 'D', 'I', then
            // 'T'.
            lookupTable.Add("Metadata.StoryDialogIsPlayingDescriptor",

            new MetaCreator(10693, () => new StoryDialogIsPlayingDescriptor())
                );
            lookupTable.Add("Metadata.StoryDialogTemplate", new MetaCreator(10694, () => new StoryDialogTemplate()));
            lookupTable.Add("Metadata.SubtitleParamMetadata", new MetaCreator(10695, () => new SubtitleParamMetadata()));
            lookupTable.Add("Metadata.SuicideDescriptor", new MetaCreator(10696, () => new SuicideDescriptor()));
            lookupTable.Add("Metadata.SummonInheritedTemplate", new MetaCreator(10697, () => new SummonInheritedTemplate()));
            lookupTable.Add("Metadata.SummonPortalGateActionDescriptor",

            new MetaCreator(10698, () => new SummonPortalGateActionDescriptor())
                );
            lookupTable.Add("Metadata.SwitchAnimationDescriptor", new MetaCreator(10699, () => new SwitchAnimationDescriptor()));
            lookupTable.Add("Metadata.SwitchAudio2BossStateDescriptor",

            new MetaCreator(10700, () => new SwitchAudio2BossStateDescriptor())
                );
            lookupTable.Add("Metadata.SwitchPetStageUnitDescriptor",

            new MetaCreator(10701, () => new SwitchPetStageUnitDescriptor())
                );
            lookupTable.Add("Metadata.SwitchSceneParamMetadata", new MetaCreator(10702, () => new SwitchSceneParamMetadata()));
            lookupTable.Add("Metadata.TalkBubbleDescriptor",
            new MetaCreator(10703, () => new TalkBubbleDescriptor())
                );
            lookupTable.Add("Metadata.TalkBubbleMetadata", new MetaCreator(10704, () => new TalkBubbleMetadata()));
            // TalkBubbleMetadata+RandomBubbleItem, 10705, parallels
            // PetBubbleMetadata+RandomPetBubbleItem at 10484. Both the outer and the inner names
            // differ, so the two keys cannot collide.
            lookupTable.Add("Metadata.TalkBubbleMetadata+RandomBubbleItem",

            new MetaCreator(10705, () => new TalkBubbleMetadata.RandomBubbleItem())
                );
            lookupTable.Add("Metadata.TalkBubbleTemplate", new MetaCreator(10706, () => new TalkBubbleTemplate()));
            lookupTable.Add("Metadata.TalkParamMetadata", new MetaCreator(10707, () => new TalkParamMetadata()));
            lookupTable.Add("Metadata.TargetAchievementTemplate", new MetaCreator(10708, () => new TargetAchievementTemplate()));
            lookupTable.Add("Metadata.TargetStateDescriptor", new MetaCreator(10709, () => new TargetStateDescriptor()));
            lookupTable.Add("Metadata.TeamBattleDataTemplate", new MetaCreator(10710, () => new TeamBattleDataTemplate()));
            lookupTable.Add("Metadata.TemplateMonsterDeadDescriptor",

            new MetaCreator(10711, () => new TemplateMonsterDeadDescriptor())
                );
            lookupTable.Add("Metadata.TestPet", new MetaCreator(10712, () => new TestPet()));
            lookupTable.Add("Metadata.TestPetsTemplate",
            new MetaCreator(10713, () => new TestPetsTemplate())
                );
            lookupTable.Add("Metadata.TestPlayerTemplate",
            new MetaCreator(10714, () => new TestPlayerTemplate())
                );
            lookupTable.Add("Metadata.TimeControllerTemplate", new MetaCreator(10715, () => new TimeControllerTemplate()));
            lookupTable.Add("Metadata.TimelineCameraEventMetadata", new MetaCreator(10716, () => new TimelineCameraEventMetadata()));
            // The Timeline...EventMetadata run, 10716 to 10725, sorts by the word after
            // 'Timeline': Camera, ExternalResource, Gadget, GlobalControl, Hero, Monster, NPC,
            // PlayControl, Stage, UI.
            lookupTable.Add("Metadata.TimelineExternalResourceEventMetadata",

            new MetaCreator(10717, () => new TimelineExternalResourceEventMetadata())
                );
            lookupTable.Add("Metadata.TimelineGadgetEventMetadata", new MetaCreator(10718, () => new TimelineGadgetEventMetadata()));
            lookupTable.Add("Metadata.TimelineGlobalControlEventMetadata",

            new MetaCreator(10719, () => new TimelineGlobalControlEventMetadata())
                );
            lookupTable.Add("Metadata.TimelineHeroEventMetadata", new MetaCreator(10720, () => new TimelineHeroEventMetadata()));
            lookupTable.Add("Metadata.TimelineMonsterEventMetadata", new MetaCreator(10721, () => new TimelineMonsterEventMetadata()));
            lookupTable.Add("Metadata.TimelineNPCEventMetadata", new MetaCreator(10722, () => new TimelineNPCEventMetadata()));
            lookupTable.Add("Metadata.TimelinePlayControlEventMetadata",

            new MetaCreator(10723, () => new TimelinePlayControlEventMetadata())
                );
            lookupTable.Add("Metadata.TimelineStageEventMetadata", new MetaCreator(10724, () => new TimelineStageEventMetadata()));
            lookupTable.Add("Metadata.TimelineUIEventMetadata", new MetaCreator(10725, () => new TimelineUIEventMetadata()));
            lookupTable.Add("Metadata.TitleMovieConfig", new MetaCreator(10726, () => new TitleMovieConfig()));
            lookupTable.Add("Metadata.TitleTemplate", new MetaCreator(10727, () => new TitleTemplate()));
            // TitleTemplate+StatItem, 10728, is the third nested StatItem, after
            // AttrGroupTemplate's at 10062 and EquipEnhanceAttrGroupTemplate's at 10205. Each one
            // is reachable only through its own outer-class key.
            lookupTable.Add("Metadata.TitleTemplate+StatItem", new MetaCreator(10728, () => new TitleTemplate.StatItem()));
            lookupTable.Add("Metadata.TouchSenseDescriptor", new MetaCreator(10729, () => new TouchSenseDescriptor()));
            lookupTable.Add("Metadata.TowerBattleBaseTemplate", new MetaCreator(10730, () => new TowerBattleBaseTemplate()));
            lookupTable.Add("Metadata.TrainingTutorialButtonTemplate",

            new MetaCreator(10731, () => new TrainingTutorialButtonTemplate())
                );
            lookupTable.Add("Metadata.TrainingTutorialButtonTemplate+FuncStats",

            new MetaCreator(10732, () => new TrainingTutorialButtonTemplate.FuncStats())
                );
            lookupTable.Add("Metadata.TrainingTutorialProcessTemplate",

            new MetaCreator(10733, () => new TrainingTutorialProcessTemplate())
                );
            lookupTable.Add("Metadata.TrainingTutorialProcessTemplate+Bottom",

            new MetaCreator(10734, () => new TrainingTutorialProcessTemplate.Bottom())
                );
            lookupTable.Add("Metadata.TrainingTutorialProcessTemplate+Guide",

            new MetaCreator(10735, () => new TrainingTutorialProcessTemplate.Guide())
                );
            lookupTable.Add("Metadata.TrainingTutorialProcessTemplate+Picture",

            new MetaCreator(10736, () => new TrainingTutorialProcessTemplate.Picture())
                );
            lookupTable.Add("Metadata.TrainingTutorialProcessTemplate+PictureItem",

            new MetaCreator(10737, () => new TrainingTutorialProcessTemplate.PictureItem())
                );
            lookupTable.Add("Metadata.TrainingTutorialProcessTemplate+StepStats",

            new MetaCreator(10738, () => new TrainingTutorialProcessTemplate.StepStats())
                );
            // TrainingTutorialProcessTemplate has six nested classes, from Bottom at 10734 to Top
            // at 10739: Bottom, Guide, Picture, PictureItem, StepStats, Top. 'Picture' precedes
            // 'PictureItem' because, when one string is a prefix of the other, the shorter sorts
            // first.
            lookupTable.Add("Metadata.TrainingTutorialProcessTemplate+Top",

            new MetaCreator(10739, () => new TrainingTutorialProcessTemplate.Top())
                );
            lookupTable.Add("Metadata.TrainingTutorialTemplate", new MetaCreator(10740, () => new TrainingTutorialTemplate()));
            lookupTable.Add("Metadata.TranslateToPositionDescriptor",

            new MetaCreator(10741, () => new TranslateToPositionDescriptor())
                );
            lookupTable.Add("Metadata.TriggerMultiEventFiredDescriptor",

            new MetaCreator(10742, () => new TriggerMultiEventFiredDescriptor())
                );
            lookupTable.Add("Metadata.UIActivityFailedConfig", new MetaCreator(10743, () => new UIActivityFailedConfig()));
            lookupTable.Add("Metadata.UIConnectLocaleConfig", new MetaCreator(10744, () => new UIConnectLocaleConfig()));
            lookupTable.Add("Metadata.UIFightWindowLocaleConfig", new MetaCreator(10745, () => new UIFightWindowLocaleConfig()));
            lookupTable.Add("Metadata.UIHpChangedNumberConfig", new MetaCreator(10746, () => new UIHpChangedNumberConfig()));
            lookupTable.Add("Metadata.UIHPChangedNumberTemplate", new MetaCreator(10747, () => new UIHPChangedNumberTemplate()));
            lookupTable.Add("Metadata.UILevelConfig", new MetaCreator(10748, () => new UILevelConfig()));
            lookupTable.Add("Metadata.UILevelLocaleConfig", new MetaCreator(10749, () => new UILevelLocaleConfig()));
            lookupTable.Add("Metadata.UILevelParamConfig", new MetaCreator(10750, () => new UILevelParamConfig()));
            lookupTable.Add("Metadata.UILoadingConfig", new MetaCreator(10751, () => new UILoadingConfig()));
            // UILoadingConfig+LoadingImage, 10752, comes right after its outer class.
            // UILoadingLocaleConfig, 10753, follows because 'UILoadingC' sorts before
            // 'UILoadingL'.
            lookupTable.Add("Metadata.UILoadingConfig+LoadingImage", new MetaCreator(10752, () => new UILoadingConfig.LoadingImage()));
            lookupTable.Add("Metadata.UILoadingLocaleConfig", new MetaCreator(10753, () => new UILoadingLocaleConfig()));
            lookupTable.Add("Metadata.UILoginLocaleConfig", new MetaCreator(10754, () => new UILoginLocaleConfig()));
            lookupTable.Add("Metadata.UIMessageLocaleConfig", new MetaCreator(10755, () => new UIMessageLocaleConfig()));
            lookupTable.Add("Metadata.UIParamMetadata", new MetaCreator(10756, () => new UIParamMetadata()));
            // UIPetCombineSkillDescAddTemplate, 10757, precedes UIPetCombineSkillDescTemplate,
            // 10758, because after the shared 'UIPetCombineSkillDesc' the letter 'A' sorts before
            // 'T'.
            lookupTable.Add("Metadata.UIPetCombineSkillDescAddTemplate",

            new MetaCreator(10757, () => new UIPetCombineSkillDescAddTemplate())
                );
            lookupTable.Add("Metadata.UIPetCombineSkillDescTemplate",

            new MetaCreator(10758, () => new UIPetCombineSkillDescTemplate())
                );
            lookupTable.Add("Metadata.UIPetLocaleConfig", new MetaCreator(10759, () => new UIPetLocaleConfig()));
            lookupTable.Add("Metadata.UIReviveWindowConfig", new MetaCreator(10760, () => new UIReviveWindowConfig()));
            lookupTable.Add("Metadata.UISceneTextLocaleConfig",

            new MetaCreator(10761, () => new UISceneTextLocaleConfig())
                );
            lookupTable.Add("Metadata.UISettingsConfig", new MetaCreator(10762, () => new UISettingsConfig()));
            lookupTable.Add("Metadata.UISkillButtonWindowLocaleConfig",

            new MetaCreator(10763, () => new UISkillButtonWindowLocaleConfig())
                );
            lookupTable.Add("Metadata.UISocketErrorCodeTemplate", new MetaCreator(10764, () => new UISocketErrorCodeTemplate()));
            lookupTable.Add("Metadata.UpActivityTemplate",
            new MetaCreator(10765, () => new UpActivityTemplate())
                );
            // UpdateUIFightChaseMonsterDescriptor, 10766, and ShowUIFightChaseMonsterDescriptor,
            // 10628, are separate keys. They lie far apart in the id sequence because sorting goes
            // by the leading word, Update against Show.
            lookupTable.Add("Metadata.UpdateUIFightChaseMonsterDescriptor",

            new MetaCreator(10766, () => new UpdateUIFightChaseMonsterDescriptor())
                );
            // C# names are case-sensitive, so new URI() binds to the Metadata class and cannot
            // bind to System.Uri despite the using directive for System. The key 'Metadata.URI'
            // keeps the all-capital spelling to match.
            lookupTable.Add("Metadata.URI",
            new MetaCreator(10767, () => new URI())
                );
            lookupTable.Add("Metadata.ViceStarActiveCondition", new MetaCreator(10768, () => new ViceStarActiveCondition()));
            lookupTable.Add("Metadata.ViceStarCombineSkill", new MetaCreator(10769, () => new ViceStarCombineSkill()));
            lookupTable.Add("Metadata.ViceStarCombineSkillAdd", new MetaCreator(10770, () => new ViceStarCombineSkillAdd()));
            lookupTable.Add("Metadata.ViceStarLevelStat", new MetaCreator(10771, () => new ViceStarLevelStat()));
            lookupTable.Add("Metadata.ViceStarPosition", new MetaCreator(10772, () => new ViceStarPosition()));
            lookupTable.Add("Metadata.VignettingParamMetadata", new MetaCreator(10773, () => new VignettingParamMetadata()));
            lookupTable.Add("Metadata.WaypointUnitMetadata",
            new MetaCreator(10774, () => new WaypointUnitMetadata())
                );
            lookupTable.Add("Metadata.WaypointUnitTemplate",
            new MetaCreator(10775, () => new WaypointUnitTemplate())
                );
            lookupTable.Add("Metadata.WeaponBagActionConfig", new MetaCreator(10776, () => new WeaponBagActionConfig()));
            lookupTable.Add("Metadata.WeaponBagActionConfig+WeaponAction", new MetaCreator(10777, () => new WeaponBagActionConfig.WeaponAction()));
            lookupTable.Add("Metadata.WeaponItemConfig", new MetaCreator(10778, () => new WeaponItemConfig()));
            lookupTable.Add("Metadata.WeaponItemModelTemplate", new MetaCreator(10779, () => new WeaponItemModelTemplate()));
            lookupTable.Add("Metadata.WeaponItemTemplate", new MetaCreator(10780, () => new WeaponItemTemplate()));
            // WeaponItemTemplate+ModelInfo, 10781, and ClientConfig+ModelInfo, 10126, are two
            // nested ModelInfo classes told apart by their outer names. Each lambda qualifies the
            // inner name, so each creator builds the class its own key names.
            lookupTable.Add("Metadata.WeaponItemTemplate+ModelInfo", new MetaCreator(10781, () => new WeaponItemTemplate.ModelInfo()));
            lookupTable.Add("Metadata.WeaponPowerSkillLevelTemplate",
            new MetaCreator(10782, () => new WeaponPowerSkillLevelTemplate())
                );
            lookupTable.Add("Metadata.WeaponPowerSkillLevelTemplate+ConfigItem",

            new MetaCreator(10783, () => new WeaponPowerSkillLevelTemplate.ConfigItem())
                );
            lookupTable.Add("Metadata.WordFilterConfig", new MetaCreator(10784, () => new WordFilterConfig()));
            lookupTable.Add("Metadata.WorldAchievementTemplate", new MetaCreator(10785, () => new WorldAchievementTemplate()));
            lookupTable.Add("Metadata.WorldBossReviveDiamondConfig",

            new MetaCreator(10786, () => new WorldBossReviveDiamondConfig())
                );
            // WorldBossReviveDiamondConfig+WorldBossReviveDiamondConfigItem, 10787, follows its
            // outer class at 10786. WorldBossTemplate, 10788, comes after both because
            // 'WorldBossR' sorts before 'WorldBossT'.
            lookupTable.Add("Metadata.WorldBossReviveDiamondConfig+WorldBossReviveDiamondConfigItem",

            new MetaCreator(10787, () => new WorldBossReviveDiamondConfig.WorldBossReviveDiamondConfigItem())
                );
            lookupTable.Add("Metadata.WorldBossTemplate",
            new MetaCreator(10788, () => new WorldBossTemplate())
                );
            lookupTable.Add("Metadata.WormholeEnableChangeDescriptor",

            new MetaCreator(10789, () => new WormholeEnableChangeDescriptor())
                );
            // WormholeExit, 10790, follows WormholeEnableChangeDescriptor, 10789, because
            // 'WormholeEn' sorts before 'WormholeEx'. It precedes the two WormholeUnit entries
            // that close the table.
            lookupTable.Add("Metadata.WormholeExit", new MetaCreator(10790, () => new WormholeExit()));
            lookupTable.Add("Metadata.WormholeUnitMetadata", new MetaCreator(10791, () => new WormholeUnitMetadata()));
            lookupTable.Add("Metadata.WormholeUnitTemplate", new MetaCreator(10792, () => new WormholeUnitTemplate()));
            // The returned table spans ids 10000 to 10792. With the ids rising by one per entry as
            // listed, that is 793 creators. The method keeps no reference to the dictionary, so
            // the caller may add or remove entries without affecting the next call, which builds
            // everything again from scratch.
            return lookupTable;
        }
    }
}
