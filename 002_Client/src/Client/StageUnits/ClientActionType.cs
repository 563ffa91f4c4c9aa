/*
 * Adds client-only action codes to the shared ActionType tables and groups them into sets of
 * actions allowed for each kind of stage unit. Each set is built from its own codes and merged
 * with a broader set through UnionValue, so the sets nest. For example, MonsterActions takes in
 * battleStageUnitActions, which takes in clientStageUnitActions, which takes in
 * ActionType.transformableStageUnit. The static constructor then registers a name for each code
 * and a set for each lookup key. GetActions reads the key table, and ForEventTypes turns the name
 * table into event names.
 */
using System;
using System.Collections.Generic;
using Unique;
using Metadata;
using Unique.StageUnits;

namespace Client.StageUnits
{
    // Actions that only supported and non-persistent for client stage units
    // and cannot be transformed to server-supported actions
    public class ClientActionType:ActionType
    {
        /// <summary>
        /// Const reads are compiled into the calling code and do not run the static constructor.
        /// ClientActionTypesMax (0xc0) is above every code listed here; the highest is
        /// TouchSenseAction at 0x8e.
        /// </summary>
        public const int Idle = 0x40,
                         SearchPlayer = 0x41,
                         RandomSelectSkill = 0x42,
                         CastSkill = 0x43,
                         MoveToCharacter = 0x44,
                         BackToBirthPoint = 0x45,
                         SelectSkill = 0x46,
                         RandomMove = 0x47,
                         MoveToPosition = 0x48,
                         Move = 0x49,
                         Rotate = 0x4a,
                         RotateToCharacter = 0x4b,
                         RotateToPosition = 0x4c,
                         SearchTarget = 0x4d,
                         RotateToCharacterDuration = 0x4e,
                         Suicide = 0x4f,
                         MonsterTransform = 0x50,
                         tmpOpenChest = 0x51,
                         DrinkPotion = 0x53,
                         LoadPassenger = 0x54,
                         ChangePalletState = 0x55,
                         PlayAction = 0x56,
                         OutOfControl = 0x57,
                         SummonPortalGate = 0x58,
                         SelectTarget = 0x59,
                         FleeFromDanger = 0x5a,
                         SmartSelectSkill = 0x5b,
                         SwitchAnimation = 0x5c,
                         MoveToWaypoint = 0x5d,
                         ChangeCamp = 0x5e,
                         CastNormalAttack = 0x5f,
                         ShowUISequenceText = 0x60,
                         TranslateToPosition = 0x61,
                         SwitchPetStageUnit = 0x62,
                         CastPetCombineSkill = 0x63,
                         Invisible = 0x64,
                         PetTransform = 0x65,
                         PauseStageTimer = 0x66,
                         AutoFightMove = 0x67,
                         CyberMove = 0x68,
                         ClearEngineerMagicPoint = 0x29,
                         ControlStageTimer = 0x7c,
                         GadgetAction = 0x7d,
                         GadgetChangeStateByDirection = 0x7e,
                         GadgetEnableChange = 0x7f,
                         WormholeEnableChange = 0x80,
                         TalkBubbleAction = 0x86,
                         DestroyEncounterPlayer = 0x87,
                         StoryDialogAction = 0x88,
                         ShowUIFightChaseMonster = 0x89,
                         OpenUI = 0x8a,
                         ActionDotStatistics = 0x8b,
                         UpdateUIFightChaseMonster = 0x8c,
                         PetBubbleAction = 0x8d,
                         TouchSenseAction = 0x8e,
						 ClientActionTypesMax = 0xc0;
						
        /// <summary>
        /// Static field initializers run in textual order, before the static constructor body, so
        /// each set may only merge sets declared above it. If battleStageUnitActions moved above
        /// clientStageUnitActions, UnionValue would receive a field that is still null. A code may
        /// sit in several sets: PauseStageTimer is listed in clientStageUnitActions, GadgetActions
        /// and GameStageActions. Traced through the chain, hostPlayerActions gets its three codes
        /// plus playerActions, battleStageUnitActions, clientStageUnitActions and
        /// ActionType.transformableStageUnit. WormholeActions and GadgetActions merge only
        /// transformableStageUnit, not the battle set.
        /// </summary>
        public static readonly BigBit
            clientStageUnitActions = new BigBit(new int[]{
					Idle,
					ShowUISequenceText,
					TalkBubbleAction,
					StoryDialogAction,
					DestroyEncounterPlayer,
					PauseStageTimer,
					TouchSenseAction
			}).UnionValue(ActionType.transformableStageUnit),
            battleStageUnitActions = new BigBit(new int[]{
					Move,
					MoveToCharacter,
					MoveToPosition,
					TranslateToPosition,
					RandomMove,
					Rotate,
					RotateToCharacter,
					RotateToCharacterDuration,
					RotateToPosition,
					BackToBirthPoint,
					SearchPlayer,
					SearchTarget,
					RandomSelectSkill,
					CastSkill,
					Suicide,
					SelectSkill,
					PlayAction,
					SelectTarget,
					Invisible,
					ChangeCamp,
					DrinkPotion,
					CastNormalAttack,
					SmartSelectSkill
				}).UnionValue(clientStageUnitActions),
            MonsterActions = new BigBit(new int[]{
					MonsterTransform,
					SwitchAnimation
				}).UnionValue(battleStageUnitActions),
             PetUnitActions = new BigBit(new int[]{
					PetTransform,
					PetBubbleAction
			}).UnionValue(battleStageUnitActions),
            PalletUnitActions = new BigBit(new int[]{
					LoadPassenger,
					ChangePalletState
			}).UnionValue(battleStageUnitActions),
            WormholeActions = new BigBit(new int[]{
					WormholeEnableChange
			}).UnionValue(ActionType.transformableStageUnit),
            GadgetActions = new BigBit(new int[]{
					GadgetAction,
					GadgetChangeStateByDirection,
					GadgetEnableChange,
					PlayAction,
					PauseStageTimer
			}).UnionValue(ActionType.transformableStageUnit),
            playerActions = new BigBit(new int[]{
					FleeFromDanger,
					MoveToWaypoint,
					SwitchPetStageUnit,
					CastPetCombineSkill,
					AutoFightMove,
					CyberMove,
					ClearEngineerMagicPoint
			}).UnionValue(battleStageUnitActions),
            hostPlayerActions = new BigBit(new int[]{
					tmpOpenChest,
					DrinkPotion,
					OutOfControl
			}).UnionValue(playerActions),
            GameStageActions = new BigBit(new int[]{
					SummonPortalGate,
					PauseStageTimer,
					StoryDialogAction,
					ShowUIFightChaseMonster,
					UpdateUIFightChaseMonster,
					ControlStageTimer,
					OpenUI,
					ActionDotStatistics,
					ShowUISequenceText,
					DestroyEncounterPlayer,
					TouchSenseAction
			}).UnionValue(ActionType.StageActions);
	
        /// <summary>
        /// Runs once, on the first use of a static field or method of this class, so the base
        /// tables hold none of these entries before then. Names registered here are what
        /// ForEventTypes turns into event names, so tmpOpenChest is registered as OpenChest and
        /// yields EVENT_OpenChest.
        /// </summary>
        static ClientActionType()
        {
	            ActionType._actionTypes.Add(Move, "Move");
	            ActionType._actionTypes.Add(MoveToCharacter, "MoveToCharacter");
	            ActionType._actionTypes.Add(tmpOpenChest, "OpenChest");
	            ActionType._actionTypes.Add(OutOfControl, "OutOfControl");
	            ActionType._actionTypes.Add(DrinkPotion, "DrinkPotion");
	            ActionType._actionTypes.Add(LoadPassenger, "LoadPassenger");
	            ActionType._actionTypes.Add(ChangePalletState, "ChangePalletState");
	            ActionType._actionTypes.Add(PlayAction, "PlayAction");
	            ActionType._actionTypes.Add(MoveToPosition, "MoveToPosition");
	            ActionType._actionTypes.Add(TranslateToPosition, "TranslateToPosition");
	            ActionType._actionTypes.Add(RandomMove, "RandomMove");
	            ActionType._actionTypes.Add(Rotate, "Rotate");
	            ActionType._actionTypes.Add(RotateToCharacter, "RotateToCharacter");
	            ActionType._actionTypes.Add(RotateToPosition, "RotateToPosition");
	            ActionType._actionTypes.Add(ChangeCamp, "ChangeCamp");
	            ActionType._actionTypes.Add(CastNormalAttack, "CastNormalAttack");
	            ActionType._actionTypes.Add(SwitchPetStageUnit, "SwitchPetStageUnit");
	            ActionType._actionTypes.Add(CastPetCombineSkill, "CastPetCombineSkill");
	            ActionType._actionTypes.Add(Idle, "Idle");
	            ActionType._actionTypes.Add(SearchPlayer, "SearchPlayer");
	            ActionType._actionTypes.Add(SearchTarget, "SearchTarget");
	            ActionType._actionTypes.Add(SelectTarget, "SelectTarget");
	            ActionType._actionTypes.Add(RandomSelectSkill, "RandomSelectSkill");
	            ActionType._actionTypes.Add(SmartSelectSkill, "SmartSelectSkill");
	            ActionType._actionTypes.Add(ClearEngineerMagicPoint, "ClearEngineerMagicPoint");
	            ActionType._actionTypes.Add(PetTransform, "PetTransform");
	            ActionType._actionTypes.Add(CastSkill, "CastSkill");
	            ActionType._actionTypes.Add(Suicide, "Suicide");
	            ActionType._actionTypes.Add(MonsterTransform, "MonsterTransform");
	            ActionType._actionTypes.Add(SwitchAnimation, "SwitchAnimation");
	            ActionType._actionTypes.Add(BackToBirthPoint, "BackToBirthPoint");
	            ActionType._actionTypes.Add(SelectSkill, "SelectSkill");
	            ActionType._actionTypes.Add(GadgetAction, "GadgetAction");
	            ActionType._actionTypes.Add(GadgetChangeStateByDirection, "GadgetChangeStateByDirection");
	            ActionType._actionTypes.Add(GadgetEnableChange, "GadgetEnableChange");
	            ActionType._actionTypes.Add(SummonPortalGate, "SummonPortalGate");
	            ActionType._actionTypes.Add(ShowUISequenceText, "ShowUISequenceText");
	            ActionType._actionTypes.Add(TalkBubbleAction, "TalkBubbleAction");
	            ActionType._actionTypes.Add(StoryDialogAction, "StoryDialogAction");
	            ActionType._actionTypes.Add(DestroyEncounterPlayer, "DestroyEncounterPlayer");
	            ActionType._actionTypes.Add(PauseStageTimer, "PauseStageTimer");
	            ActionType._actionTypes.Add(ShowUIFightChaseMonster, "ShowUIFightChaseMonster");
	            ActionType._actionTypes.Add(UpdateUIFightChaseMonster, "UpdateUIFightChaseMonster");
	            ActionType._actionTypes.Add(ControlStageTimer, "ControlStageTimer");
	            ActionType._actionTypes.Add(TouchSenseAction, "TouchSenseAction");
	            ActionType._actionTypes.Add(OpenUI, "OpenUI");
	            ActionType._actionTypes.Add(PetBubbleAction, "PetBubbleAction");
	            ActionType._actionTypes.Add(ActionDotStatistics, "ActionDotStatistics");
	            ActionType._actionTypes.Add(WormholeEnableChange, "WormholeEnableChange");
            
	            // Each value is one of the sets built above, and one set object can serve several
	            // keys, as MonsterActions does for StageUnitType.Monster and StageUnitType.Escort.
	            ActionType._objectTypeToActions.Add(RandomSelectSkill, MonsterActions);
	            ActionType._objectTypeToActions.Add(SearchPlayer, playerActions);
	            ActionType._objectTypeToActions.Add(StageUnitType.Host, playerActions);
	            ActionType._objectTypeToActions.Add(BackToBirthPoint, hostPlayerActions);
	            ActionType._objectTypeToActions.Add(MoveToCharacter, GadgetActions);
	            ActionType._objectTypeToActions.Add(StageUnitType.Wormhole, WormholeActions);
	            ActionType._objectTypeToActions.Add(StageUnitType.PalletUnit, PalletUnitActions);
	            ActionType._objectTypeToActions.Add(SelectSkill, PetUnitActions);
	            // StageUnitType.Monster is the key RandomSelectSkill (0x42) already set to the same
	            // actions, so this one uses the indexer as the Game entry does.
	            ActionType._objectTypeToActions[StageUnitType.Monster] = MonsterActions;
	            ActionType._objectTypeToActions.Add(StageUnitType.Escort, MonsterActions);
	            ActionType._objectTypeToActions[StageUnitType.Game] = GameStageActions;
        }

        /// <summary>
        /// Looks up the set for an object type. If that lookup throws, the method writes the type
        /// and the exception to standard error and returns the set stored under key 0. The fallback
        /// read sits outside the try, so an exception from it reaches the caller.
        /// </summary>
        public static BigBit GetActions(int objectType)
        {
            BigBit actions;
            try
            {
                actions = ActionType._objectTypeToActions[objectType];
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(objectType);
                Console.Error.WriteLine(ex);
                actions = ActionType._objectTypeToActions[0];
            }
            return actions;
        }

        /// <summary>
        /// Adds one entry for each registered name, with the prefix EVENT_: Move (0x49) becomes
        /// 0x49 mapped to EVENT_Move. Dictionary.Add throws ArgumentException if eventTypes already
        /// holds one of these codes, and entries added before the throw stay in place.
        /// </summary>
        public static void ForEventTypes(Dictionary<int, String> eventTypes)
        {
            foreach (var kv in ActionType._actionTypes)
            {
                eventTypes.Add(kv.Key, "EVENT_" + kv.Value);
            }
        }
    }

}
