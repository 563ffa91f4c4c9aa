/*
 * Creates and pools actions by descriptor type. The instance constructor registers a creator and a
 * descriptor applier for each concrete action class with the generic factory, and the static
 * constructor maps action type ids to descriptor classes. Create reuses a pooled instance of the
 * descriptor's type when one is available and gives it the new descriptor; otherwise it builds a
 * new one. Destroy returns an action to the pool of its type. The constructor is protected and
 * Instance has a protected setter, so a derived class creates and publishes the instance.
 */
using System;
using System.Collections.Generic;
using Unique.StageUnits;

namespace Unique
{
    public class ActionFactory
    {
        /// <summary>
        /// Holds the creator and applier pairs registered in the constructor; Create uses it only
        /// when the pool has nothing to reuse.
        /// </summary>
        protected readonly Factory<ActionBase, Metadata.ActionDescriptor> _factory;

        /// <summary>
        /// Shared across instances, mapping action type id to descriptor class. It is filled with
        /// Dictionary.Add, so a repeated id would throw inside the static constructor and make the
        /// class unusable.
        /// </summary>
        protected static readonly Dictionary<int, Type> _actionTypes = new Dictionary<int, Type>();
        /// <summary>
        /// One pool per action type id, created lazily on the first Create or Destroy for that
        /// type.
        /// </summary>
        protected readonly Dictionary<int, Pool<ActionBase>> _pool;

        protected ActionFactory()
        {
            _factory = new Factory<ActionBase, Metadata.ActionDescriptor>();
            _pool = new Dictionary<int, Pool<ActionBase>>();

            // Each registration pairs a parameterless constructor for the action class with its
            // static ApplyDescriptor, keyed by the descriptor class given as the second type
            // argument.
            _factory.AddFactoryMethod<ControlVisible, Metadata.ControlVisibleDescriptor>(
                () =>
                {
                    return new ControlVisible();
                },
                ControlVisible.ApplyDescriptor);

            _factory.AddFactoryMethod<ControlTransform, Metadata.ControlTransformDescriptor>(
                () =>
                {
                    return new ControlTransform();
                },
                ControlTransform.ApplyDescriptor);

            _factory.AddFactoryMethod<ControlHitWithOthers, Metadata.ControlHitWithOthersDescriptor>(
                () =>
                {
                    return new ControlHitWithOthers();
                },
                ControlHitWithOthers.ApplyDescriptor);

            _factory.AddFactoryMethod<ChangeAIStrategy, Metadata.ChangeAIStrategyDescriptor>(
                () =>
                {
                    return new ChangeAIStrategy();
                },
                ChangeAIStrategy.ApplyDescriptor);


            _factory.AddFactoryMethod<ChangeAIState, Metadata.ChangeAIStateDescriptor>(
                () =>
                {
                    return new ChangeAIState();
                },
                ChangeAIState.ApplyDescriptor);


            _factory.AddFactoryMethod<SpawnStageUnit, Metadata.SpawnStageUnitDescriptor>(
                () =>
                {
                    return new SpawnStageUnit();
                },
                SpawnStageUnit.ApplyDescriptor);

            _factory.AddFactoryMethod<SpawnStageUnitByGroup, Metadata.SpawnStageUnitByGroupDescriptor>(
                () =>
                {
                    return new SpawnStageUnitByGroup();
                },
                SpawnStageUnitByGroup.ApplyDescriptor);

       

            _factory.AddFactoryMethod<ChangeNamedCounter, Metadata.ChangeNamedCounterDescriptor>(
                () =>
                {
                    return new ChangeNamedCounter();
                },
                ChangeNamedCounter.ApplyDescriptor);

            _factory.AddFactoryMethod<ControlCamera, Metadata.ControlCameraDescriptor>(
                () =>
                {
                    return new ControlCamera();
                },
                ControlCamera.ApplyDescriptor);

            _factory.AddFactoryMethod<SwitchAudio2BossState, Metadata.SwitchAudio2BossStateDescriptor>(
                () =>
                {
                    return new SwitchAudio2BossState();
                },
                SwitchAudio2BossState.ApplyDescriptor);
			

			_factory.AddFactoryMethod<PlaySound, Metadata.PlaySoundDescriptor>(
				() =>
				{
					return new PlaySound();
				},
				PlaySound.ApplyDescriptor);

			_factory.AddFactoryMethod<RunScript, Metadata.RunScriptDescriptor>(
				() =>
				{
					return new RunScript();
				},
				RunScript.ApplyDescriptor);

            _factory.AddFactoryMethod<SetGuidePathUseable, Metadata.SetGuidePathUseableDescriptor>(
                () =>
                {
                    return new SetGuidePathUseable();
                },
                SetGuidePathUseable.ApplyDescriptor);

            _factory.AddFactoryMethod<InvisibleFromAI, Metadata.InvisibleFromAIDescriptor>(
                () =>
                {
                    return new InvisibleFromAI();
                },
                InvisibleFromAI.ApplyDescriptor);

            _factory.AddFactoryMethod<InvisibleFromAIByGroup, Metadata.InvisibleFromAIByGroupDescriptor>(
                () =>
                {
                    return new InvisibleFromAIByGroup();
                },
                InvisibleFromAIByGroup.ApplyDescriptor);
        }

        /// <summary>
        /// Runs once before the class is first used and fills the shared map from type id to
        /// descriptor class.
        /// </summary>
        static ActionFactory()
        {
            _actionTypes.Add(ActionType.ControlVisible, typeof(Metadata.ControlVisibleDescriptor));
            _actionTypes.Add(ActionType.ControlTransform, typeof(Metadata.ControlTransformDescriptor));
            _actionTypes.Add(ActionType.ControlHitWithOthers, typeof(Metadata.ControlHitWithOthersDescriptor));
            _actionTypes.Add(ActionType.ChangeAIStrategy, typeof(Metadata.ChangeAIStrategyDescriptor));
            _actionTypes.Add(ActionType.ChangeAIState, typeof(Metadata.ChangeAIStateDescriptor));

            _actionTypes.Add(ActionType.SpawnStageUnit, typeof(Metadata.SpawnStageUnitDescriptor));
            _actionTypes.Add(ActionType.SpawnStageUnitByGroup, typeof(Metadata.SpawnStageUnitByGroupDescriptor));
      
			_actionTypes.Add(ActionType.ApplyLightRender, typeof(Metadata.ApplyLightRenderDescriptor));
			
            _actionTypes.Add(ActionType.ChangeNamedCounter, typeof(Metadata.ChangeNamedCounterDescriptor));
            _actionTypes.Add(ActionType.ControlCamera, typeof(Metadata.ControlCameraDescriptor));

            _actionTypes.Add(ActionType.SwitchAudio2BossState, typeof(Metadata.SwitchAudio2BossStateDescriptor));

			_actionTypes.Add(ActionType.RunScript, typeof(Metadata.RunScriptDescriptor));
            _actionTypes.Add(ActionType.SetGuidePathUseable, typeof(Metadata.SetGuidePathUseableDescriptor));

            _actionTypes.Add(ActionType.EncounterDisappear, typeof(Metadata.EncounterDisappearDescriptor));

            _actionTypes.Add(ActionType.InvisibleFromAI, typeof(Metadata.InvisibleFromAIDescriptor));
            _actionTypes.Add(ActionType.InvisibleFromAIByGroup, typeof(Metadata.InvisibleFromAIByGroupDescriptor));

        }

        public static ActionFactory Instance { get; protected set; }

        public ActionBase Create(Metadata.ActionDescriptor desc)
        {
            // The descriptor's type id picks the pool, so an instance is only reused for a
            // descriptor of the same type. For example, a recycled ChangeAIState, type 2, only
            // serves descriptors whose descType is 2.
            int type = desc.descType;

            Pool<ActionBase> pool;
            if (!_pool.TryGetValue(type, out pool))
            {
                // Pool created on demand with the same arguments used in Destroy.
                pool = new Pool<ActionBase>(null, 8);
                _pool.Add(type, pool);
            }

            ActionBase action = null;
            if (!pool.TryGetCache(ref action))
            {
                action = _factory.Create(desc);
            }
            else
            {
                // A cached instance is given the new descriptor here before it is handed out.
                ProductBase<Metadata.ActionDescriptor>.ApplyDescriptor(action, desc);
            }

            return action;
        }

        public void Destroy(ref ActionBase action)
        {
            if (action != null)
            {
                // Uses the action's own type id, read from its descriptor, so it goes back to the
                // same pool that Create took it from.
                int type = action.type;

                Pool<ActionBase> pool;
                if (!_pool.TryGetValue(type, out pool))
                {
                    pool = new Pool<ActionBase>(null, 8);
                    _pool.Add(type, pool);
                }
                // The action is recycled into the pool before the caller's reference is cleared,
                // so the caller cannot keep using the pooled instance through this variable.
                pool.Recycle(action);
                action = null;
            }
        }
    }
}
