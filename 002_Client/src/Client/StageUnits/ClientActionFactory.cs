/*
 * Two registries of stage-unit actions are filled here, and a descriptor type is the link between
 * them. The instance constructor pairs each concrete action class with its descriptor type in the
 * inherited _factory, using a parameterless lambda that builds a new action. It always passes the
 * same shared ApplyDescriptor method as the second argument. The static constructor fills the
 * inherited _actionTypes dictionary, mapping integer codes to those same descriptor types. For
 * example, code 73 maps to MoveDescriptor, and the instance constructor registers Move against
 * MoveDescriptor. Building an instance also publishes it as ActionFactory.Instance.
 */
using System;
using System.Collections.Generic;
using Unique;
using Metadata;
using FactoryMethodDelegate = Unique.FactoryBase<Unique.ActionBase, Metadata.ActionDescriptor>.FactoryMethodDelegate;

namespace Client.StageUnits
{
    /// <summary>
    /// Adds the client-side actions to ActionFactory. It also registers their descriptor codes, in
    /// the static constructor, before any code that touches this type can read them.
    /// </summary>
    public class ClientActionFactory : ActionFactory
    {
        /// <summary>
        /// Exposes the dictionary that the static constructor fills, keyed by integer code, whose
        /// values are descriptor Types rather than action classes. Reading it through
        /// ClientActionFactory counts as touching this type, so the static constructor has already
        /// added every entry below. Code that reads _actionTypes only through ActionFactory may not
        /// trigger this class's static constructor, and can then see the table without these
        /// entries.
        /// </summary>
        static public Dictionary<int, Type> ActionTypes
        {
            get { return _actionTypes; }
        }

        /// <summary>
        /// Registers one action class per descriptor type, all in a fixed sequence. It then assigns
        /// itself to ActionFactory.Instance as the final step. Each registration has the same
        /// shape: a lambda that news up the action, and the generic AddFactoryMethod call naming
        /// the action class and its descriptor class. To add an action, repeat this shape and add a
        /// matching code in the static constructor, so that the descriptor type appears in both
        /// places.
        /// </summary>
        public ClientActionFactory()
        {
            // The lambda holds no state and builds a new Move on every call. Two calls therefore
            // never return the same object.
            FactoryMethodDelegate moveFactory = () =>
            {
                return new Move();
            };
            // The type arguments pair Move with MoveDescriptor. In the static constructor,
            // MoveDescriptor is the value stored under code 73, so that code and this registration
            // name the same descriptor type.
            _factory.AddFactoryMethod<Move, MoveDescriptor>(moveFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            // This lambda follows the Move pattern exactly. The only change is the action class it
            // builds.
            FactoryMethodDelegate moveToCharacterFactory = () =>
            {
                return new MoveToCharacter();
            };
            // MoveToCharacterDescriptor is the descriptor stored under code 68 in the static
            // table.
            _factory.AddFactoryMethod<MoveToCharacter, MoveToCharacterDescriptor>(moveToCharacterFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);


            FactoryMethodDelegate fleeFromDangerFactory = () =>
            {
                return new FleeFromDanger();
            };
            // FleeFromDanger is paired with FleeFromDangerDescriptor, whose static code is 90.
            _factory.AddFactoryMethod<FleeFromDanger, FleeFromDangerDescriptor>(fleeFromDangerFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);


            FactoryMethodDelegate moveToWaypointFactory = () =>
            {
                return new MoveToWaypoint();
            };

            // MoveToWaypointDescriptor appears under code 93 below.
            _factory.AddFactoryMethod<MoveToWaypoint, MoveToWaypointDescriptor>(moveToWaypointFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate openChestFactory = () =>
            {
                return new OpenChest();
            };

            _factory.AddFactoryMethod<OpenChest, OpenChestDescriptor>(openChestFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate outOfControlFactory = () =>
            {
                return new OutOfControl();
            };

            // OutOfControlDescriptor maps from code 87 in the static table.
            _factory.AddFactoryMethod<OutOfControl, OutOfControlDescriptor>(outOfControlFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate drinkPotionFactory = () =>
            {
                return new DrinkPotion();
            };

            // DrinkPotionDescriptor is code 83. Codes 84, 85 and 86 follow in the table for
            // LoadPassenger, ChangePalletState and PlayAction.
            _factory.AddFactoryMethod<DrinkPotion, DrinkPotionDescriptor>(drinkPotionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate changeCampFactory = () =>
            {
                return new ChangeCamp();
            };

            _factory.AddFactoryMethod<ChangeCamp, ChangeCampDescriptor>(changeCampFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate castNormalAttackFactory = () =>
            {
                return new CastNormalAttack();
            };

            _factory.AddFactoryMethod<CastNormalAttack, CastNormalAttackDescriptor>(castNormalAttackFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate switchPetStageUnitFactory = () =>
            {
                return new SwitchPetStageUnit();
            };

            // SwitchPetStageUnitDescriptor is stored under code 98.
            _factory.AddFactoryMethod<SwitchPetStageUnit, SwitchPetStageUnitDescriptor>(switchPetStageUnitFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate castPetCombineSkillFactory = () =>
            {
                return new CastPetCombineSkill();
            };

            // CastPetCombineSkillDescriptor is stored under code 99.
            _factory.AddFactoryMethod<CastPetCombineSkill, CastPetCombineSkillDescriptor>(castPetCombineSkillFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate AutoFightMoveFactory = () =>
            {
                return new AutoFightMove();
            };
            // AutoFightMove pairs with AutoFightMoveDescriptor under code 103, and CyberMove below
            // pairs with code 104.
            _factory.AddFactoryMethod<AutoFightMove, AutoFightMoveDescriptor>(AutoFightMoveFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate CyberMoveFactory = () =>
            {
                return new CyberMove();
            };
            _factory.AddFactoryMethod<CyberMove, CyberMoveDescriptor>(CyberMoveFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate loadPassengerFactory = () =>
            {
                return new LoadPassenger();
            };
            _factory.AddFactoryMethod<LoadPassenger, LoadPassengerDescriptor>(loadPassengerFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate changePalletStateFactory = () =>
            {
                return new ChangePalletState();
            };
            _factory.AddFactoryMethod<ChangePalletState, ChangePalletStateDescriptor>(changePalletStateFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate moveToPositionFactory = () =>
            {
                return new MoveToPosition();
            };
            // MoveToPositionDescriptor is code 72, and TranslateToPositionDescriptor below is code
            // 97.
            _factory.AddFactoryMethod<MoveToPosition, MoveToPositionDescriptor>(moveToPositionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate translateToPositionFactory = () =>
            {
                return new TranslateToPosition();
            };
            _factory.AddFactoryMethod<TranslateToPosition, TranslateToPositionDescriptor>(translateToPositionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate randomMoveFactory = () =>
            {
                return new RandomMove();
            };
            _factory.AddFactoryMethod<RandomMove, RandomMoveDescriptor>(randomMoveFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate rotateFactory = () =>
            {
                return new Rotate();
            };
            // The four rotation actions registered from here on map from codes 74, 75, 78 and 76
            // respectively. So the code order does not follow the registration order.
            _factory.AddFactoryMethod<Rotate, RotateDescriptor>(rotateFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate rotateToCharacterFactory = () =>
            {
                return new RotateToCharacter();
            };
            _factory.AddFactoryMethod<RotateToCharacter, RotateToCharacterDescriptor>(rotateToCharacterFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate rotateToCharacterDurationFactory = () =>
            {
                return new RotateToCharacterDuration();
            };
            _factory.AddFactoryMethod<RotateToCharacterDuration, RotateToCharacterDurationDescriptor>(rotateToCharacterDurationFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate rotateToPositionFactory = () =>
            {
                return new RotateToPosition();
            };
            _factory.AddFactoryMethod<RotateToPosition, RotateToPositionDescriptor>(rotateToPositionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate idleFactory = () =>
            {
                return new Idle();
            };
            // IdleDescriptor is the value under code 64, the first entry the static constructor
            // adds.
            _factory.AddFactoryMethod<Idle, IdleDescriptor>(idleFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate searchPlayerFactory = () =>
            {
                return new SearchPlayer();
            };
            _factory.AddFactoryMethod<SearchPlayer, SearchPlayerDescriptor>(searchPlayerFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate searchTargetFactory = () =>
            {
                return new SearchTarget();
            };
            // SearchPlayer and SearchTarget map from codes 65 and 77 in the static table.
            _factory.AddFactoryMethod<SearchTarget, SearchTargetDescriptor>(searchTargetFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate selectTargetFactory = () =>
            {
                return new SelectTarget();
            };
            _factory.AddFactoryMethod<SelectTarget, SelectTargetDescriptor>(selectTargetFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate randomSelectSkillFactory = () =>
            {
                return new RandomSelectSkill();
            };
            _factory.AddFactoryMethod<RandomSelectSkill, RandomSelectSkillDescriptor>(randomSelectSkillFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate smartSelectSkillFactory = () =>
            {
                return new SmartSelectSkill();
            };
            // RandomSelectSkillDescriptor is code 66 and SmartSelectSkillDescriptor is code 91.
            _factory.AddFactoryMethod<SmartSelectSkill, SmartSelectSkillDescriptor>(smartSelectSkillFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate clearEngineerMagicPointFactory = () =>
            {
                return new ClearEngineerMagicPoint();
            };
            // ClearEngineerMagicPointDescriptor is stored under code 41.
            _factory.AddFactoryMethod<ClearEngineerMagicPoint, ClearEngineerMagicPointDescriptor>(clearEngineerMagicPointFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate castSkillFactory = () =>
            {
                return new CastSkill();
            };
            // CastSkillDescriptor is code 67. SelectSkillDescriptor, registered further down, is
            // code 70.
            _factory.AddFactoryMethod<CastSkill, CastSkillDescriptor>(castSkillFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate suicideFactory = () =>
            {
                return new Suicide();
            };
            _factory.AddFactoryMethod<Suicide, SuicideDescriptor>(suicideFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate invisibleFactory = () =>
            {
                return new Invisible();
            };
            _factory.AddFactoryMethod<Invisible, InvisibleDescriptor>(invisibleFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate monsterTransformFactory = () =>
            {
                return new MonsterTransform();
            };
            // MonsterTransformDescriptor is code 80 and PetTransformDescriptor below is code 101.
            _factory.AddFactoryMethod<MonsterTransform, MonsterTransformDescriptor>(monsterTransformFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);
            
            FactoryMethodDelegate petTransformFactory = () =>
            {
                return new PetTransform();
            };
            _factory.AddFactoryMethod<PetTransform, PetTransformDescriptor>(petTransformFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate switchAnimationFactory = () =>
            {
                return new SwitchAnimation();
            };

            _factory.AddFactoryMethod<SwitchAnimation, SwitchAnimationDescriptor>(switchAnimationFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate backToBirthPointFactory = () =>
            {
                return new BackToBirthPoint();
            };
            _factory.AddFactoryMethod<BackToBirthPoint, BackToBirthPointDescriptor>(backToBirthPointFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate selectSkillFactory = () =>
            {
                return new SelectSkill();
            };
            _factory.AddFactoryMethod<SelectSkill, SelectSkillDescriptor>(selectSkillFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate playActionFactory = () =>
            {
                return new PlayAction();
            };
            // PlayActionDescriptor is the value under code 86.
            _factory.AddFactoryMethod<PlayAction, PlayActionDescriptor>(playActionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate gadgetActionFactory = () =>
            {
                return new GadgetAction();
            };
            // The gadget and wormhole registrations from here on take the consecutive codes 125
            // through 128 in the static table.
            _factory.AddFactoryMethod<GadgetAction, GadgetActionDescriptor>(gadgetActionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);
            
            FactoryMethodDelegate gadgetChangeStateByDirectionFactory = () =>
            {
                return new GadgetChangeStateByDirection();
            };
            _factory.AddFactoryMethod<GadgetChangeStateByDirection, GadgetChangeStateByDirectionDescriptor>(gadgetChangeStateByDirectionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate gadgetEnableChangeFactory = () =>
            {
                return new GadgetEnableChange();
            };
            _factory.AddFactoryMethod<GadgetEnableChange, GadgetEnableChangeDescriptor>(gadgetEnableChangeFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate wormholeEnableChangeFactory = () =>
            {
                return new WormholeEnableChange();
            };
            _factory.AddFactoryMethod<WormholeEnableChange, WormholeEnableChangeDescriptor>(wormholeEnableChangeFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate summonPortalGateActionFactory = () =>
            {
                return new SummonPortalGateAction();
            };
            // SummonPortalGateActionDescriptor is code 88. ShowUISequenceTextDescriptor below is
            // code 96.
            _factory.AddFactoryMethod<SummonPortalGateAction, SummonPortalGateActionDescriptor>(summonPortalGateActionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate showUISequenceTextFactory = () =>
            {
                return new ShowUISequenceText();
            };
            _factory.AddFactoryMethod<ShowUISequenceText, ShowUISequenceTextDescriptor>(showUISequenceTextFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate playCutSceneAnimFactory = () =>
            {
                return new PlayCutSceneAnim();
            };
            _factory.AddFactoryMethod<PlayCutSceneAnim, PlayCutSceneAnimDescriptor>(playCutSceneAnimFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);
            
            FactoryMethodDelegate stopCutSceneAnimFactory = () =>
            {
                return new StopCutSceneAnim();
            };
            // The play and stop cutscene registrations correspond to the codes 21 and 22 noted in
            // the static constructor.
            _factory.AddFactoryMethod<StopCutSceneAnim, StopCutSceneAnimDescriptor>(stopCutSceneAnimFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate talkBubbleActionFactory = () =>
            {
                return new TalkBubbleAction();
            };
            // The descriptor name here does not share the action class's Action suffix. The static
            // table stores TalkBubbleDescriptor under code 134, and it is that descriptor type
            // that matches, not the action class name.
            _factory.AddFactoryMethod<TalkBubbleAction, TalkBubbleDescriptor>(talkBubbleActionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate storyDialogActionFactory = () =>
            {
                return new StoryDialogAction();
            };
            // StoryDialogAction is paired with StoryDialogDescriptor, which is code 136.
            _factory.AddFactoryMethod<StoryDialogAction, StoryDialogDescriptor>(storyDialogActionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate destroyEncounterPlayerFactory = () =>
            {
                return new DestroyEncounterPlayer();
            };
            // DestroyEncounterPlayer is paired with DestroyEncounterDescriptor, which is code 135
            // in the static table.
            _factory.AddFactoryMethod<DestroyEncounterPlayer, DestroyEncounterDescriptor>(destroyEncounterPlayerFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate encounterDisappearFactory = () =>
            {
                return new EncounterDisappear();
            };
            _factory.AddFactoryMethod<EncounterDisappear, EncounterDisappearDescriptor>(encounterDisappearFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate changeTutorialStatusFactory = () =>
            {
                return new ChangeTutorialStatus();
            };
            // ChangeTutorialStatusDescriptor is code 24.
            _factory.AddFactoryMethod<ChangeTutorialStatus, ChangeTutorialStatusDescriptor>(changeTutorialStatusFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate pauseStageTimerActionFactory = () =>
            {
                return new PauseStageTimerAction();
            };
            // PauseStageTimerAction is paired with PauseStageTimerDescriptor, stored under code
            // 102.
            _factory.AddFactoryMethod<PauseStageTimerAction, PauseStageTimerDescriptor>(pauseStageTimerActionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate showUIFightChaseMonsterFactory = () =>
            {
                return new ShowUIFightChaseMonster();
            };
            _factory.AddFactoryMethod<ShowUIFightChaseMonster, ShowUIFightChaseMonsterDescriptor>(showUIFightChaseMonsterFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate updateUIFightChaseMonsterFactory = () =>
            {
                return new UpdateUIFightChaseMonster();
            };
            // The chase-monster UI show and update descriptors are codes 137 and 140.
            // ControlStageTimerDescriptor below is code 124.
            _factory.AddFactoryMethod<UpdateUIFightChaseMonster, UpdateUIFightChaseMonsterDescriptor>(updateUIFightChaseMonsterFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate controlStageTimerFactory = () =>
            {
                return new ControlStageTimer();
            };
            _factory.AddFactoryMethod<ControlStageTimer, ControlStageTimerDescriptor>(controlStageTimerFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate openUIFactory = () =>
            {
                // The namespace qualifier pins this to the OpenUI class in Unique. The
                // registration on the next line uses the same qualified name as its type argument.
                return new Unique.OpenUI();
            };
            // OpenUIDescriptor is the value under code 138.
            _factory.AddFactoryMethod<Unique.OpenUI, OpenUIDescriptor>(openUIFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate petBubbleActionFactory = () =>
            {
                return new PetBubbleAction();
            };
            _factory.AddFactoryMethod<PetBubbleAction, PetBubbleDescriptor>(petBubbleActionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);

            FactoryMethodDelegate touchSenseActionFactory = () =>
            {
                return new TouchSenseAction();
            };
            // PetBubbleDescriptor is code 141 and TouchSenseDescriptor is code 142.
            _factory.AddFactoryMethod<TouchSenseAction, TouchSenseDescriptor>(touchSenseActionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);
            
            FactoryMethodDelegate actionDotStatisticsActionFactory = () =>
            {
                return new ActionDotStatistics();
            };
            // ActionDotStatisticsDescriptor is code 139, the last entry the static constructor
            // adds.
            _factory.AddFactoryMethod<ActionDotStatistics, ActionDotStatisticsDescriptor>(actionDotStatisticsActionFactory, Unique.ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor);
            
            // Assigned only after every AddFactoryMethod call above has run, so code that reads
            // Instance afterwards gets a factory with all these actions registered. Each new
            // ClientActionFactory overwrites the field, so the most recently constructed one wins.
            ActionFactory.Instance = this;
        }

        /// <summary>
        /// Runs once per application domain, before the first instance is created or ActionTypes is
        /// read through this class. It only adds entries and never clears _actionTypes.
        /// Dictionary.Add throws ArgumentException on a key that is already present. If the table
        /// already holds any of these codes, this constructor fails, and the type is then unusable
        /// through a TypeInitializationException.
        /// </summary>
        static ClientActionFactory()
        {
            // Each call maps one integer code to a descriptor Type. Insertion order has no effect
            // on lookups, which is why the codes below are not sorted.
            _actionTypes.Add(64, typeof(IdleDescriptor));
            _actionTypes.Add(73, typeof(MoveDescriptor));
            _actionTypes.Add(68, typeof(MoveToCharacterDescriptor));
            _actionTypes.Add(90, typeof(FleeFromDangerDescriptor));
            _actionTypes.Add(93, typeof(MoveToWaypointDescriptor));
            _actionTypes.Add(81, typeof(OpenChestDescriptor));
            _actionTypes.Add(87, typeof(OutOfControlDescriptor));
            _actionTypes.Add(94, typeof(ChangeCampDescriptor));
            _actionTypes.Add(95, typeof(CastNormalAttackDescriptor));
            _actionTypes.Add(98, typeof(SwitchPetStageUnitDescriptor));
            _actionTypes.Add(99, typeof(CastPetCombineSkillDescriptor));
            // Code 104 is added before 103. The order is harmless because each key is distinct and
            // Dictionary lookups do not depend on insertion sequence.
            _actionTypes.Add(104, typeof(CyberMoveDescriptor));
            _actionTypes.Add(103, typeof(AutoFightMoveDescriptor));
            _actionTypes.Add(83, typeof(DrinkPotionDescriptor));
            _actionTypes.Add(84, typeof(LoadPassengerDescriptor));
            _actionTypes.Add(85, typeof(ChangePalletStateDescriptor));
            _actionTypes.Add(86, typeof(PlayActionDescriptor));
            _actionTypes.Add(72, typeof(MoveToPositionDescriptor));
            _actionTypes.Add(97, typeof(TranslateToPositionDescriptor));
            _actionTypes.Add(71, typeof(RandomMoveDescriptor));
            _actionTypes.Add(74, typeof(RotateDescriptor));
            _actionTypes.Add(75, typeof(RotateToCharacterDescriptor));
            _actionTypes.Add(78, typeof(RotateToCharacterDurationDescriptor));
            _actionTypes.Add(76, typeof(RotateToPositionDescriptor));

            // The search and select entries in this group use codes in the same 60 to 90 range as
            // the movement group above.
            _actionTypes.Add(65, typeof(SearchPlayerDescriptor));
            _actionTypes.Add(77, typeof(SearchTargetDescriptor));
            _actionTypes.Add(89, typeof(SelectTargetDescriptor));
            _actionTypes.Add(66, typeof(RandomSelectSkillDescriptor));
            _actionTypes.Add(91, typeof(SmartSelectSkillDescriptor));

            // Code 41 sits outside the 60 to 140 range that holds most entries here. Lookups treat
            // it like any other key.
            _actionTypes.Add(41, typeof(ClearEngineerMagicPointDescriptor));
            _actionTypes.Add(101, typeof(PetTransformDescriptor));
            _actionTypes.Add(67, typeof(CastSkillDescriptor));
            _actionTypes.Add(79, typeof(SuicideDescriptor));
            _actionTypes.Add(100, typeof(InvisibleDescriptor));
            _actionTypes.Add(80, typeof(MonsterTransformDescriptor));

            _actionTypes.Add(92, typeof(SwitchAnimationDescriptor));
            _actionTypes.Add(69, typeof(BackToBirthPointDescriptor));
            _actionTypes.Add(70, typeof(SelectSkillDescriptor));
            // Codes 125 to 128 are consecutive and map to the gadget and wormhole descriptors
            // registered together in the instance constructor.
            _actionTypes.Add(125, typeof(GadgetActionDescriptor));
            _actionTypes.Add(126, typeof(GadgetChangeStateByDirectionDescriptor));
            _actionTypes.Add(127, typeof(GadgetEnableChangeDescriptor));
            _actionTypes.Add(128, typeof(WormholeEnableChangeDescriptor));
            _actionTypes.Add(88, typeof(SummonPortalGateActionDescriptor));
            _actionTypes.Add(96, typeof(ShowUISequenceTextDescriptor));
            // The cutscene play and stop codes are 21 and 22; 23, encounter disappear, is added by
            // ActionFactory's own table.
            // A level-data code that has no key here has no descriptor type to look up.
            _actionTypes.Add(21, typeof(PlayCutSceneAnimDescriptor));
            _actionTypes.Add(22, typeof(StopCutSceneAnimDescriptor));
            // 134, 136 and 135 are added out of numeric order. Only uniqueness matters for these
            // keys.
            _actionTypes.Add(134, typeof(TalkBubbleDescriptor));
            _actionTypes.Add(136, typeof(StoryDialogDescriptor));
            _actionTypes.Add(135, typeof(DestroyEncounterDescriptor));
            _actionTypes.Add(24, typeof(ChangeTutorialStatusDescriptor));
            _actionTypes.Add(102, typeof(PauseStageTimerDescriptor));
            _actionTypes.Add(137, typeof(ShowUIFightChaseMonsterDescriptor));
            _actionTypes.Add(140, typeof(UpdateUIFightChaseMonsterDescriptor));
            _actionTypes.Add(124, typeof(ControlStageTimerDescriptor));
            _actionTypes.Add(138, typeof(OpenUIDescriptor));
            _actionTypes.Add(141, typeof(PetBubbleDescriptor));
            _actionTypes.Add(142, typeof(TouchSenseDescriptor));
            // This is the final entry. After this line the static table holds every code that this
            // class adds.
            _actionTypes.Add(139, typeof(ActionDotStatisticsDescriptor));
        }
    }

}
