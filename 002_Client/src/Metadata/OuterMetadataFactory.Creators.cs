/*
 * Supplies factory methods that each build one fresh metadata object for a single config or
 * template type and return it as IMetadata. Every one of the 38 types gets two parameterless
 * private static creators: one with a three-letter name and one named _Create plus the type name.
 * Both methods of a pair construct the same type. None of them takes input or touches shared
 * state, so they can be called in any order and as often as needed, and each fits a
 * Func<IMetadata> delegate as a method group.
 */
namespace Metadata
{
    internal partial class OuterMetadataFactory
    {
        /// <summary>
        /// The three-letter creators run in case-insensitive alphabetical order of the type they
        /// build, and their names ascend too, from ecq for ActivityStageLootLevelConfig to fgw for
        /// WormholeUnitTemplate; each lines up with the _Create creator below that returns the same
        /// class.
        /// </summary>
        private static IMetadata ecq()
        {
            // A new object is built on every call, so two calls never hand back the same instance
            // and filling one leaves the other untouched; the return compiles only because
            // ActivityStageLootLevelConfig implements IMetadata, since C# allows no user-defined
            // conversion to an interface.
            return new ActivityStageLootLevelConfig();
        }
        
        private static IMetadata ecy()
        {
            return new AffixTemplate();
        }
        
        private static IMetadata edd()
        {
            return new AITemplate();
        }
        
        private static IMetadata edq()
        {
            return new AnimPreloadTemplate();
        }
        
        private static IMetadata edy()
        {
            return new ApplicationConfig();
        }
        
        private static IMetadata eeb()
        {
            return new AreaUnitTemplate();
        }
        
        private static IMetadata eez()
        {
            return new CameraAreaUnitTemplate();
        }
        
        private static IMetadata egi()
        {
            return new CheatToolBlacklistConfig();
        }
        
        private static IMetadata ehn()
        {
            return new ClientStageTemplate();
        }
        
        private static IMetadata ejc()
        {
            return new DevelopmentConfig();
        }
        
        private static IMetadata ejd()
        {
            return new DoorTemplate();
        }
        
        private static IMetadata ejx()
        {
            return new EncounterUnitTemplate();
        }
        
        private static IMetadata ely()
        {
            return new FishPondUnitTemplate();
        }
        
        private static IMetadata emp()
        {
            return new GadgetTemplate();
        }
        
        private static IMetadata emw()
        {
            return new GfxSettingConfig();
        }
        
        private static IMetadata eny()
        {
            return new GuidePointUnitTemplate();
        }
        
        private static IMetadata eou()
        {
            return new HealthGlobeTemplate();
        }
        
        private static IMetadata esb()
        {
            return new MonsterBirthPointTemplate();
        }
        
        private static IMetadata esc()
        {
            return new MonsterDeadSkillTemplate();
        }
        
        /// <summary>
        /// The declared return type is IMetadata, so a caller sees only that interface and must
        /// cast to MutexGroupTemplate to reach anything the concrete type adds.
        /// </summary>
        private static IMetadata esk()
        {
            return new MutexGroupTemplate();
        }
        
        private static IMetadata esv()
        {
            return new NPCTemplate();
        }
        
        private static IMetadata eun()
        {
            return new PalletTemplate();
        }
        
        private static IMetadata euy()
        {
            return new PetBubbleTemplate();
        }
        
        private static IMetadata exu()
        {
            return new PointDifficultyTemplate();
        }
        
        private static IMetadata exx()
        {
            return new PortalGateTemplate();
        }
        
        private static IMetadata eyw()
        {
            return new RareMonsterPointTemplate();
        }
        
        private static IMetadata ezz()
        {
            return new SecretRoomPointTemplate();
        }
        
        /// <summary>
        /// StageLootConfig from fco and StageLootLevelConfig from fcq are two distinct types with
        /// separate creators; a caller that needs one cannot get the other from this method.
        /// </summary>
        private static IMetadata fco()
        {
            return new StageLootConfig();
        }
        
        private static IMetadata fcq()
        {
            return new StageLootLevelConfig();
        }
        
        private static IMetadata fcs()
        {
            return new StageTemplate();
        }
        
        private static IMetadata fdf()
        {
            return new SummonInheritedTemplate();
        }
        
        private static IMetadata fdo()
        {
            return new TalkBubbleTemplate();
        }
        
        private static IMetadata fdv()
        {
            return new TestPetsTemplate();
        }
        
        private static IMetadata fdw()
        {
            return new TestPlayerTemplate();
        }
        
        private static IMetadata fei()
        {
            return new TitleMovieConfig();
        }
        
        private static IMetadata ffh()
        {
            return new UILoadingConfig();
        }
        
        private static IMetadata fgf()
        {
            return new WaypointUnitTemplate();
        }
        
        private static IMetadata fgw()
        {
            return new WormholeUnitTemplate();
        }
        
        /// <summary>
        /// The _Create creators list the same 38 types in the same order as the three-letter ones
        /// above, so _CreateActivityStageLootLevelConfig pairs with ecq and so on through
        /// _CreateWormholeUnitTemplate with fgw; changing the type built on only one side would
        /// make the two creators for a type return different classes.
        /// </summary>
        private static IMetadata _CreateActivityStageLootLevelConfig()
        {
            // Builds the same type as ecq, so either method can serve wherever a creator for
            // ActivityStageLootLevelConfig is wanted.
            return new ActivityStageLootLevelConfig();
        }
        
        private static IMetadata _CreateAffixTemplate()
        {
            return new AffixTemplate();
        }
        
        private static IMetadata _CreateAITemplate()
        {
            return new AITemplate();
        }
        
        private static IMetadata _CreateAnimPreloadTemplate()
        {
            return new AnimPreloadTemplate();
        }
        
        private static IMetadata _CreateApplicationConfig()
        {
            return new ApplicationConfig();
        }
        
        private static IMetadata _CreateAreaUnitTemplate()
        {
            return new AreaUnitTemplate();
        }
        
        private static IMetadata _CreateCameraAreaUnitTemplate()
        {
            return new CameraAreaUnitTemplate();
        }
        
        private static IMetadata _CreateCheatToolBlacklistConfig()
        {
            return new CheatToolBlacklistConfig();
        }
        
        private static IMetadata _CreateClientStageTemplate()
        {
            return new ClientStageTemplate();
        }
        
        private static IMetadata _CreateDevelopmentConfig()
        {
            return new DevelopmentConfig();
        }
        
        private static IMetadata _CreateDoorTemplate()
        {
            return new DoorTemplate();
        }
        
        private static IMetadata _CreateEncounterUnitTemplate()
        {
            return new EncounterUnitTemplate();
        }
        
        private static IMetadata _CreateFishPondUnitTemplate()
        {
            return new FishPondUnitTemplate();
        }
        
        private static IMetadata _CreateGadgetTemplate()
        {
            return new GadgetTemplate();
        }
        
        private static IMetadata _CreateGfxSettingConfig()
        {
            return new GfxSettingConfig();
        }
        
        private static IMetadata _CreateGuidePointUnitTemplate()
        {
            return new GuidePointUnitTemplate();
        }
        
        private static IMetadata _CreateHealthGlobeTemplate()
        {
            return new HealthGlobeTemplate();
        }
        
        private static IMetadata _CreateMonsterBirthPointTemplate()
        {
            return new MonsterBirthPointTemplate();
        }
        
        private static IMetadata _CreateMonsterDeadSkillTemplate()
        {
            return new MonsterDeadSkillTemplate();
        }
        
        private static IMetadata _CreateMutexGroupTemplate()
        {
            return new MutexGroupTemplate();
        }
        
        private static IMetadata _CreateNPCTemplate()
        {
            return new NPCTemplate();
        }
        
        private static IMetadata _CreatePalletTemplate()
        {
            return new PalletTemplate();
        }
        
        private static IMetadata _CreatePetBubbleTemplate()
        {
            return new PetBubbleTemplate();
        }
        
        private static IMetadata _CreatePointDifficultyTemplate()
        {
            return new PointDifficultyTemplate();
        }
        
        private static IMetadata _CreatePortalGateTemplate()
        {
            return new PortalGateTemplate();
        }
        
        private static IMetadata _CreateRareMonsterPointTemplate()
        {
            return new RareMonsterPointTemplate();
        }
        
        private static IMetadata _CreateSecretRoomPointTemplate()
        {
            return new SecretRoomPointTemplate();
        }
        
        private static IMetadata _CreateStageLootConfig()
        {
            return new StageLootConfig();
        }
        
        private static IMetadata _CreateStageLootLevelConfig()
        {
            return new StageLootLevelConfig();
        }
        
        private static IMetadata _CreateStageTemplate()
        {
            // Builds only StageTemplate, not ClientStageTemplate or the StageLoot configs whose
            // names share part of its name; each of those has its own pair of creators.
            return new StageTemplate();
        }
        
        private static IMetadata _CreateSummonInheritedTemplate()
        {
            return new SummonInheritedTemplate();
        }
        
        private static IMetadata _CreateTalkBubbleTemplate()
        {
            return new TalkBubbleTemplate();
        }
        
        private static IMetadata _CreateTestPetsTemplate()
        {
            return new TestPetsTemplate();
        }
        
        private static IMetadata _CreateTestPlayerTemplate()
        {
            return new TestPlayerTemplate();
        }
        
        private static IMetadata _CreateTitleMovieConfig()
        {
            return new TitleMovieConfig();
        }
        
        private static IMetadata _CreateUILoadingConfig()
        {
            return new UILoadingConfig();
        }
        
        private static IMetadata _CreateWaypointUnitTemplate()
        {
            return new WaypointUnitTemplate();
        }
        
        private static IMetadata _CreateWormholeUnitTemplate()
        {
            // Closes the list: fgw and this method both construct WormholeUnitTemplate, leaving
            // exactly one three-letter creator and one _Create creator for each type.
            return new WormholeUnitTemplate();
        }
    }
}
