/*
 * Base lifecycle for pooled actions that are driven by a descriptor. A caller attaches context and
 * manager with SetBehaviourData, then calls Start, Tick and possibly Cancel, while subclasses end
 * the action through _Complete or _Interrupt. Each transition runs its virtual hook first and only
 * then sets its flag. If the hook caused the action to be recycled, OnPreRecycle has already
 * cleared the flags, and the instance stays clean for reuse. The generic subclass adds a typed
 * descriptor view and, on completion, fires the owner's event with the action type.
 */
using System;

namespace Unique
{
	public abstract class ActionBase : ProductBase<Metadata.ActionDescriptor>
	{
		/// <summary>
		/// Owner is read through the manager, so it can only be used between SetBehaviourData and
		/// OnPreRecycle, which nulls the manager.
		/// </summary>
		protected StageUnits.StageUnit _owner
		{
			get
			{
				return _manager.owner;
			}
		}
		public bool IsCompleted
		{
			get;
			private set;
		}
		public bool IsInterrupted
		{
			get;
			private set;
		}

		public bool IsStarted
		{
			get;
			private set;
		}

        public bool IsRecycled
        {
            get;
            private set;
        }

		protected BehaviourContext _context
		{
			get;
			private set;
		}
		protected IBehaviourManager _manager
		{
			get;
			private set;
		}

		protected ActionBase() { }
		protected abstract void _PrepareRecycle();

		public int type
		{
			get
			{
				return _descriptor.descType;
			}
		}

		protected override void _ApplyDescriptor(Metadata.ActionDescriptor descriptor)
		{
			base._ApplyDescriptor(descriptor);

			// Reapplying a descriptor is how a pooled instance becomes usable again, so the
			// recycled mark is cleared here.
			IsRecycled = false;
		}

		public void Tick(float deltaTime)
		{
			_Tick(deltaTime);
		}

		public void Start()
		{
			if (!IsStarted) {
                if (AI_TopFSM.DebugMode)
                {
                    AI_TopFSM.Log(string.Format("Action start[{0}]:", _owner.ID) + ToString(), _owner.ObjectData);
                }

                _OnStart();

                if (!IsRecycled)
                {
                    IsStarted = true;
                }
			}
		}

		public void Cancel()
		{
			if (IsRecycled) {
				return;
			}
			if (IsCompleted) {
				return;
			}
			if (IsInterrupted) {
				return;
			}
			if (!IsStarted) {
				return;
			}
            
            _Interrupt();
		}

        public void SetBehaviourData(BehaviourContext context, IBehaviourManager manager)
		{
			_context = context;
			_manager = manager;
		}

        protected void _Interrupt()
        {
            if (!IsInterrupted)
            {
                if (AI_TopFSM.DebugMode)
                {
                    AI_TopFSM.Log(string.Format("Action Interrupt[{0}]:", _owner.ID) + ToString(), _owner.GetObjectData());
                }
                _OnInterrupt();
                if (!IsRecycled)
                {
                    IsInterrupted = true;
                }
            }
        }

        protected void _Complete()
		{
			if (!IsCompleted) {
				if (AI_TopFSM.DebugMode) {
                    AI_TopFSM.Log(string.Format("Action Completed[{0}]:", _owner.ID) + ToString(), _owner.ObjectData);
                }
				_OnCompleted();
                if (!IsRecycled)
                {
                    IsCompleted = true;
                }
            }
		}

		protected virtual void _Tick(float deltaTime)
		{
		}

		protected virtual void _OnStart()
		{
		}

		protected virtual void _OnInterrupt()
		{
		}

		protected virtual void _OnCompleted()
		{
		}

        public override void OnPreRecycle()
        {
            _PrepareRecycle();

            IsCompleted = false;
            IsInterrupted = false;
            IsStarted = false;

            _context = null;
            _manager = null;

            base.OnPreRecycle();

            // Set last, after the base has cleared its state, so that Start, _Interrupt and
            // _Complete see it and do not set flags on a recycled instance.
            IsRecycled = true;
        }

        public override string ToString()
        {
            return "[" + this.GetType() + ":" + _owner.ToString() +
            _context.subFSM.CurrentState.ToString();
        }
	}

	public abstract class ActionBase<SubDescriptorT> : ActionBase where SubDescriptorT : Metadata.ActionDescriptor
	{
		protected ActionBase() { }
		protected new SubDescriptorT _descriptor
		{
			get
			{
				// Null when the applied descriptor is not a SubDescriptorT, because of the as
				// cast.
				return base._descriptor as SubDescriptorT;
			}
		}
		protected override void _OnStart()
		{
		}
		protected override void _OnInterrupt()
		{
		}
		protected override void _OnCompleted(){
            _owner.eventSource.FireEvent(type);
		}

    }
}
