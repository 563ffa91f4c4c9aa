/*
 * Holds one current interaction type and target object, created in the static constructor, which
 * also subscribes to named-counter events. Set and Reset swap the target first and then update the
 * visuals for both the old and the new target: a headboard interaction hint for monsters, and area
 * entry or exit for fish ponds. Any main-city pathfinding that starts clears the interaction
 * through Reset.
 */
using UnityEngine;
using Unique;
using Unique.StageUnits;
using Metadata;
using Client;
using Client.StageUnits;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.UI;
using LuaInterface;
using Client.Stages;

namespace Client.Stages
{
    //m.虚拟交互对象
    public class InteractController
	{
		//单例
		public static readonly InteractController Instance;
		
		static InteractController()
		{
            Instance = new InteractController();
		}
		
		private InteractController()
		{
			GameEventManager.Instance.SubscribeEvent(GameEvents.NamedCounterChanged, _OnNamedCounterChanged);
        }

		//当前交互类型
		public InteractTypeDef InteractType;
		
		//当前交互对象
		public ObjectData InteractiveObject;
		

		//重置
		public void Reset()
		{
			ObjectData oldData = InteractiveObject;
			
			// Reset returns the type to Attack as well as clearing the target.
			InteractType = InteractTypeDef.Attack;
			InteractiveObject = null;
			
			// The old target is passed so that its hint or area state is turned off.
			_OnInteractiveObjectChanged(oldData, null);
		}

		public void Set(InteractTypeDef mode, ObjectData target)
		{
			ObjectData oldData = InteractiveObject;
			
			InteractType = mode;
			InteractiveObject = target;
			
			_OnInteractiveObjectChanged(oldData, target);
		}

		private void _OnInteractiveObjectChanged(ObjectData oldTarget, ObjectData newTarget)
		{
			// Targets are resolved through the stage unit manager; units that are not Monsters
			// resolve to null here.
			Monster oldMonster = oldTarget == null ? null : ClientStageUnitManager.Instance.GetStageUnit(oldTarget) as Monster;
			Monster newMonster = newTarget == null ? null : ClientStageUnitManager.Instance.GetStageUnit(newTarget) as Monster;
			UINpcHeadboardController controller;
			if (UIControllerManager.Instance != null) {
				controller = UIControllerManager.Instance.GetController<UINpcHeadboardController>();
				// Hints change only once the headboard controller is initialized. The old hint is
				// hidden first, and a new hint is shown only for the Interactive, Therion and
				// Cheast monster types.
				if (controller.Inited) {
					if (oldMonster != null && oldMonster.npc != null) {
						controller.ShowInteractHint(oldMonster.npc.ID, false, oldMonster, false);
					}
					if (newMonster != null  && newMonster.npc != null) {
						if (newMonster.DetailMonsterType == MonsterType.Interactive || newMonster.DetailMonsterType == MonsterType.Therion || newMonster.DetailMonsterType == MonsterType.Cheast)
							controller.ShowInteractHint(newMonster.npc.ID, true, newMonster, false);
					}
				}
			}
				
            // Fish ponds are handled whether or not the UI controller manager exists: the old
            // pond's area is exited and the new one's entered.
            FishPondUnit oldFishPond = oldTarget == null ? null : ClientStageUnitManager.Instance.GetStageUnit(oldTarget) as FishPondUnit;
			FishPondUnit newFishPond = newTarget == null ? null : ClientStageUnitManager.Instance.GetStageUnit(newTarget) as FishPondUnit;
			if (oldFishPond != null)
			{
				StageUnitManager.Instance.EnterOrExitArea(oldFishPond.GetTransformObject() as TransformObject, false);
			}
			if(newFishPond != null)
			{
				StageUnitManager.Instance.EnterOrExitArea(newFishPond.GetTransformObject() as TransformObject, true);
			}
		}
		
		//处理 交互打断
		private void _OnNamedCounterChanged(GameEventArgs args)
		{
			GameEvent.NamedCounterChangedEvent NCCargs = args as GameEvent.NamedCounterChangedEvent;
			// Any change of the main-city pathfinding counter to a non-zero count clears the
			// interaction; a change back to zero is ignored.
			if(NCCargs.CounterName == GameStageManager.NamedCounter.IsAnyMainCityPathfinding && NCCargs.NewCount != 0)
			{
				Reset();
			}
		}
    }
}
