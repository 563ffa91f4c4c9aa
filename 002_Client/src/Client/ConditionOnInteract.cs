/*
 * Becomes true once the player interacts with a given object, and stays true. At build the target
 * is resolved into _targetObject, and the instance subscribes to OnInteract events. A stage-unit
 * target must exist and be interactive, or build throws. The handler marks a matching event as
 * handled and sets the flag. Recycling unsubscribes and resets the target and the flag.
 */
using System;
using Client.GameEvent;
using Unique;
using Unique.StageUnits;
using Metadata;
using Object = UnityEngine.Object;

namespace Client
{
    public class ConditionOnInteract : Condition<OnInteractDescriptor>
    {
        private ObjectData _targetObject;
        private bool _interacted;
        
        public ConditionOnInteract ()
        {
            _targetObject = new ObjectData ();
        }

        protected override bool _CalculateImpl ()
        {
            return _interacted;
        }

        protected override void _OnBuildCompleted ()
        {
            base._OnBuildCompleted ();

            // For a stage-unit target, the live unit's own object data is stored; any other object
            // type is copied from the descriptor unchanged.
            if (_descriptor.interactTarget.objectType == ObjectType.StageUnit)
            {
                Client.StageUnits.ClientStageUnit target = _state.Finder.GetActor(_descriptor.interactTarget) as Client.StageUnits.ClientStageUnit;
                if (target == null || !target.IsInteractive)
                {
                    throw new ArgumentException ("No interactive object: ");
                }
                _targetObject.Assign (target.ObjectData);
            }
            else
            {
                _targetObject.Assign (_descriptor.interactTarget);
            }

            GameEventManager.Instance.SubscribeEvent(GameEvents.OnInteract, _OnRequest);
        }

        public override void OnPreRecycle ()
        {
            _targetObject.Clear ();
            _interacted = false;
            GameEventManager.Instance.UnsubscribeEvent (GameEvents.OnInteract, _OnRequest);
            base.OnPreRecycle ();
        }

        private void _OnRequest(GameEventArgs args)
        {
            if (_interacted)
            {
                return;
            }
            OnInteractEvent interact = args as OnInteractEvent;
            if (interact.InteractiveObject.Equals (_targetObject))
            {
                // Marking the event handled reports it as consumed. The early return above then
                // ignores every later event until recycle.
                interact.EventHandled = true;
                _targetObject.Clear ();
                _interacted = true;
            }
        }
    }
}
