/*
 * Defines the integer ids of action kinds, display names for many of them, and bit sets that say
 * which action kinds each kind of object may use. The sets are built from the ids, so adding an
 * action to an object kind means adding its constant to the matching BigBit initializer.
 * GetActions then looks up a set by object type code.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Unique
{
    public class ActionType
    {
        /// <summary>
        /// Ids are sparse: values such as 5 to 9, 12 and 20 have no constant here. These constants
        /// are the keys in ActionFactory's type map.
        /// </summary>
        public const int ControlVisible = 0;
        public const int ChangeAIStrategy = 1;
        public const int ChangeAIState = 2;
        public const int ControlTransform = 3;
        public const int ControlHitWithOthers = 4;
        public const int SpawnStageUnit = 10;
        public const int SpawnStageUnitByGroup = 11;
        public const int ChangeNamedCounter = 13;
        public const int ControlCamera = 14;
        public const int SwitchAudio2BossState = 15;
        public const int PlaySound = 16;
        public const int RunScript = 17;
        public const int ApplyLightRender = 18;
        public const int SetGuidePathUseable = 19;
        public const int PlayCutSceneAnim = 21;
        public const int StopCutSceneAnim = 22;
        public const int EncounterDisappear = 23;
        public const int ChangeTutorialStatus = 24;
        public const int InvisibleFromAI = 25;
        public const int InvisibleFromAIByGroup = 26;
        public const int Custom = 64;


        public static readonly int ActionTypeMax = BigBit.BitCount;

        public static readonly BigBit NoneActions = new BigBit();
        public static readonly BigBit stageUnitActions = new BigBit(
            ControlVisible,
            ControlTransform,
            ChangeAIStrategy,
            ChangeAIState,
			ControlHitWithOthers,
            ChangeNamedCounter,
            PlaySound,
            RunScript,
			SetGuidePathUseable,
            PlayCutSceneAnim,
            StopCutSceneAnim,
            ChangeTutorialStatus
		);
        /// <summary>
        /// A separate set built by union with stageUnitActions, so it starts with the same ids.
        /// </summary>
        public static readonly BigBit transformableStageUnit = new BigBit().UnionValue(stageUnitActions);
        /// <summary>
        /// Area and waypoint objects get empty sets, so no action kind is allowed for them.
        /// </summary>
        public static readonly BigBit AreaUnitActions = new BigBit();
        public static readonly BigBit WaypointUnitActions = new BigBit();
        public static readonly BigBit StageActions = new BigBit(
            SpawnStageUnit,
            SpawnStageUnitByGroup,
            ChangeAIStrategy,
            ChangeAIState,
            ControlCamera,
            SwitchAudio2BossState,
            ChangeNamedCounter,
			ApplyLightRender,
			SetGuidePathUseable,
			EncounterDisappear,
			PlayCutSceneAnim,
			StopCutSceneAnim,
			RunScript,
			InvisibleFromAI,
			InvisibleFromAIByGroup
		);


		/// <summary>
		/// Not every id has an entry; ControlHitWithOthers, PlayCutSceneAnim, StopCutSceneAnim and
		/// Custom have none, and indexing with those ids throws KeyNotFoundException.
		/// </summary>
		protected static Dictionary<int, string> _actionTypes = new Dictionary<int, string>();
		public static Dictionary<int, string> ActionTypes
		{
			get
			{
				return _actionTypes;
			}
		}

		protected static Dictionary<int, BigBit> _objectTypeToActions = new Dictionary<int, BigBit>();
		static ActionType()
		{
			_actionTypes.Add(ControlVisible, "ControlVisible");
			_actionTypes.Add(ChangeAIStrategy, "改变AI模式");
			_actionTypes.Add(ChangeAIState, "改变AI状态");
			_actionTypes.Add(ControlTransform, "ControlTransform");

            _actionTypes.Add(SpawnStageUnit, "生成单位");
            _actionTypes.Add(SpawnStageUnitByGroup, "按组生成单位");
            _actionTypes.Add(ChangeNamedCounter, "修改计数器");
            _actionTypes.Add(ControlCamera, "摄像机控制");
            _actionTypes.Add(SwitchAudio2BossState, "音乐控制");
            _actionTypes.Add(PlaySound, "播放Sound效果");
            _actionTypes.Add(RunScript, "运行脚本");
            _actionTypes.Add(ApplyLightRender, "应用光照");
            _actionTypes.Add(SetGuidePathUseable, "设置路径可用性");
            _actionTypes.Add(EncounterDisappear, "EncounterDisappear");
            _actionTypes.Add(ChangeTutorialStatus, "修改新手引导运行状态");
            _actionTypes.Add(InvisibleFromAI, "隐藏AI(按单位)");
            _actionTypes.Add(InvisibleFromAIByGroup, "隐藏AI(按组)");
            

			// Object type codes 0, 1, 3, 4 and 12 are the only ones mapped, so GetActions throws
			// KeyNotFoundException for any other code, for example 2.
			_objectTypeToActions.Add(0, NoneActions);
            _objectTypeToActions.Add(1, stageUnitActions);
			_objectTypeToActions.Add(3, AreaUnitActions);
			_objectTypeToActions.Add(4, StageActions);
			_objectTypeToActions.Add(12, WaypointUnitActions);
        }

		public static BigBit GetActions(int objectType)
		{
			return _objectTypeToActions[objectType];
		}

	}
}
