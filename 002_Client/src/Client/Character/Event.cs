/*
 * Defines the events sent into the character state machine. Each event stores its FSMEventType as
 * the integer ID that states cast back and switch on. Some events carry a skill ID, direction or
 * flag for the handlers. MoveEvent objects come from a shared static pool and return to it on
 * Dispose. StopMoveEvent and StopForceActionEvent each hand out one shared instance, and the rest
 * are built per use.
 */
using System;
using UnityEngine;
using Unique.Collections;

namespace Client.Character
{
    public class FSMEvent : Unique.FSM.Event
    {
        public FSMEvent(FSMEventType type)
            : base((int)type)
        {
        }
    }

    /// <summary>
    /// Create reuses the most recently disposed instance, or allocates one when the pool yields
    /// nothing, then overwrites both properties. After Dispose the object may go to the next
    /// caller, so it must not be kept or disposed twice.
    /// </summary>
    public class MoveEvent : FSMEvent, IDisposable
    {
        private static readonly Deque _pool = new Deque();

        private MoveEvent()
            : base(FSMEventType.Move)
        {
        }

        public void Dispose()
        {
            _pool.PushBack(this);
        }

        public static MoveEvent Create(Vector3 d, float maxMoveDistance = float.PositiveInfinity)
        {
            MoveEvent result = _pool.PopBackEx() as MoveEvent ?? new MoveEvent();
            result.Direction = d;
            result.MaxMoveDistance = maxMoveDistance;
            return result;
        }

        public Vector3 Direction { get; private set; }
        public float MaxMoveDistance { get; private set; }
    }

    public class StopMoveEvent : FSMEvent, IDisposable
    {
        /// <summary>
        /// One shared, data-free instance. Its Dispose does nothing, so disposing it leaves the
        /// instance usable for everyone.
        /// </summary>
        private static readonly StopMoveEvent _instance = new StopMoveEvent();

        private StopMoveEvent()
            : base(FSMEventType.StopMove)
        {

        }

        void IDisposable.Dispose()
        {
            
        }

        public static StopMoveEvent Create()
        {
            return _instance;
        }
    }

    public class ForceActionEvent : FSMEvent
    {
        public ForceActionEvent(string action)
            : base(FSMEventType.ForceAction)
        {
            Action = action;
        }

        public string Action { get; private set; }
    }

    public class StopForceActionEvent : FSMEvent
    {
        /// <summary>
        /// One shared, data-free instance.
        /// </summary>
        private static readonly StopForceActionEvent _instance = new StopForceActionEvent();

        private StopForceActionEvent()
            : base(FSMEventType.StopForceAction)
        {
        }

        public static StopForceActionEvent Create()
        {
            return _instance;
        }
    }

    public class RootedEvent : FSMEvent
    {
        public RootedEvent()
            : base(FSMEventType.Rooted)
        {

        }
    }

    public class AttackEvent : FSMEvent
    {
        public AttackEvent()
            : base(FSMEventType.Attack)
        {
        }
    }

    public class ChargeSkillEvent : FSMEvent
    {
        public ChargeSkillEvent(int id)
            : base(FSMEventType.ChargeSkill)
        {
            SkillID = id;
        }

        public int SkillID { get; private set; }
    }

    /// <summary>
    /// SkillID is matched against the current skill's ID by CastSkillState and ChargeSkillState.
    /// </summary>
    public class CastSkillEvent : FSMEvent
    {
        public CastSkillEvent(int id)
            : base(FSMEventType.CastSkill)
        {
            SkillID = id;
        }

        public int SkillID { get; private set; }
    }

    /// <summary>
    /// Force selects a hard interrupt that sends the state to Stand at once. Without it, the skill
    /// is interrupted softly and the state waits for the skill to stop.
    /// </summary>
    public class InterruptSkillEvent : FSMEvent
    {
        public InterruptSkillEvent(int id, bool force = false)
                : base(FSMEventType.InterruptSkill)
        {
            SkillID = id;
            Force = force;
        }

        public int SkillID { get; private set; }
        public bool Force { get; private set; }
    }

    /// <summary>
    /// In CastSkillState this only stops looping; the run in progress completes.
    /// </summary>
    public class StopLoopSkillEvent : FSMEvent
    {
        public StopLoopSkillEvent(int id)
            : base(FSMEventType.StopLoopSkill)
        {
            SkillID = id;
        }

        public int SkillID { get; private set; }
    }

    public class BornEvent : FSMEvent
    {
        public BornEvent()
            : base(FSMEventType.Born)
        {

        }
    }

    public class BeKilledEvent : FSMEvent
    {
        public BeKilledEvent(int id)
            : base(FSMEventType.BeKilled)
        {
            KillerID = id;
        }

        public int KillerID { get; private set; }
    }

    public class ReviveEvent : FSMEvent
    {
        public ReviveEvent()
            : base(FSMEventType.Revive)
        {

        }
    }

    /// <summary>
    /// FishingState flattens Direction to the horizontal plane before turning toward it.
    /// </summary>
    public class FishingBeginEvent : FSMEvent
    {
        public FishingBeginEvent(Vector3 d)
            : base(FSMEventType.FishingBegin)
        {
            Direction = d;
        }

        public Vector3 Direction { get; private set; }
    }

    public class FishingOverEvent : FSMEvent
    {
        public FishingOverEvent()
            : base(FSMEventType.FishingOver)
        {
        }
    }

    public class FishingBombEvent : FSMEvent
    {
        public FishingBombEvent()
            : base(FSMEventType.FishingBomb)
        {
        }
    }

    public class WaitForEncounterEvent : FSMEvent
    {
        public WaitForEncounterEvent()
            : base(FSMEventType.WaitForEncounter)
        {
        }
    }

}
