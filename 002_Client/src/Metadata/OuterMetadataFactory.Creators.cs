namespace Metadata
{
    internal partial class OuterMetadataFactory
    {
        /// <summary>
        /// Each factory method takes no arguments and returns a fresh record, so callers never
        /// share an instance between two creations.
        /// </summary>
        private static IMetadata ecq()
        {
            return new ActivityStageLootLevelConfig();
        }
        
        /// <summary>
        /// Returns an empty AffixTemplate; fields are filled later by whatever reads the data into
        /// it.
        /// </summary>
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
        
        /// <summary>
        /// Client-side stage record, a separate type from StageTemplate, which is created further
        /// down.
        /// </summary>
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
        
        /// <summary>
        /// Monster spawn point record; MonsterDeadSkillTemplate just below is a distinct type.
        /// </summary>
        private static IMetadata esb()
        {
            return new MonsterBirthPointTemplate();
        }
        
        private static IMetadata esc()
        {
            return new MonsterDeadSkillTemplate();
        }
        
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
        /// StageLootConfig and StageLootLevelConfig are separate types; swapping the two methods
        /// would hand callers a record of the wrong shape.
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
        /// From here on the same record types are created a second time in the same order under
        /// different method names; both methods of a pair return the same type.
        /// </summary>
        private static IMetadata fhi()
        {
            return new ActivityStageLootLevelConfig();
        }
        
        private static IMetadata fhq()
        {
            return new AffixTemplate();
        }
        
        private static IMetadata fhv()
        {
            return new AITemplate();
        }
        
        private static IMetadata fii()
        {
            return new AnimPreloadTemplate();
        }
        
        private static IMetadata fiq()
        {
            return new ApplicationConfig();
        }
        
        private static IMetadata fit()
        {
            return new AreaUnitTemplate();
        }
        
        private static IMetadata fjr()
        {
            return new CameraAreaUnitTemplate();
        }
        
        private static IMetadata fla()
        {
            return new CheatToolBlacklistConfig();
        }
        
        private static IMetadata fmg()
        {
            return new ClientStageTemplate();
        }
        
        private static IMetadata fnv()
        {
            return new DevelopmentConfig();
        }
        
        private static IMetadata fnw()
        {
            return new DoorTemplate();
        }
        
        private static IMetadata foq()
        {
            return new EncounterUnitTemplate();
        }
        
        private static IMetadata fqt()
        {
            return new FishPondUnitTemplate();
        }
        
        private static IMetadata frk()
        {
            return new GadgetTemplate();
        }
        
        private static IMetadata frr()
        {
            return new GfxSettingConfig();
        }
        
        private static IMetadata fst()
        {
            return new GuidePointUnitTemplate();
        }
        
        private static IMetadata fto()
        {
            return new HealthGlobeTemplate();
        }
        
        /// <summary>
        /// Same type as the earlier monster birth point method; both return a new instance per
        /// call.
        /// </summary>
        private static IMetadata fwv()
        {
            return new MonsterBirthPointTemplate();
        }
        
        private static IMetadata fww()
        {
            return new MonsterDeadSkillTemplate();
        }
        
        private static IMetadata fxe()
        {
            return new MutexGroupTemplate();
        }
        
        private static IMetadata fxp()
        {
            return new NPCTemplate();
        }
        
        private static IMetadata fzh()
        {
            return new PalletTemplate();
        }
        
        private static IMetadata fzs()
        {
            return new PetBubbleTemplate();
        }
        
        private static IMetadata gcm()
        {
            return new PointDifficultyTemplate();
        }
        
        private static IMetadata gcp()
        {
            return new PortalGateTemplate();
        }
        
        private static IMetadata gdo()
        {
            return new RareMonsterPointTemplate();
        }
        
        private static IMetadata ger()
        {
            return new SecretRoomPointTemplate();
        }
        
        /// <summary>
        /// Same type as the earlier stage loot method.
        /// </summary>
        private static IMetadata ghh()
        {
            return new StageLootConfig();
        }
        
        private static IMetadata ghj()
        {
            return new StageLootLevelConfig();
        }
        
        private static IMetadata ghl()
        {
            return new StageTemplate();
        }
        
        private static IMetadata ghy()
        {
            return new SummonInheritedTemplate();
        }
        
        private static IMetadata gih()
        {
            return new TalkBubbleTemplate();
        }
        
        private static IMetadata gio()
        {
            return new TestPetsTemplate();
        }
        
        private static IMetadata gip()
        {
            return new TestPlayerTemplate();
        }
        
        private static IMetadata gjb()
        {
            return new TitleMovieConfig();
        }
        
        private static IMetadata gka()
        {
            return new UILoadingConfig();
        }
        
        private static IMetadata gky()
        {
            return new WaypointUnitTemplate();
        }
        
        /// <summary>
        /// Last of the repeated set; it mirrors the wormhole method in the first set.
        /// </summary>
        private static IMetadata glp()
        {
            return new WormholeUnitTemplate();
        }
    }
}
