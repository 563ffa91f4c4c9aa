/*
 * Runs a pallet, a battle stage unit whose character cycles through template-defined states and
 * can carry passengers. Initialisation loads the pallet template, model and AI, and puts the unit
 * to sleep. Each tick after that retries resetting the animator to the default state until the
 * model has loaded, and destroys the unit once its character disappears. ChangeState moves between
 * states by step or by state ID, and plays each state's animation. Passengers are accepted only if
 * every one stands inside the pallet's region, which is moved to the unit's current position
 * before each test.
 */
namespace Client.StageUnits
{
    using System;
    using System.Collections.Generic;
    using Client.Character;
    using Metadata;
    using Unique;
    using Unique.Physics;
    using Unique.StageUnits;
    using UnityEngine;
    using Console = global::Console;

    public class PalletUnit : BattleStageUnit
    {
        /// <summary>
        /// Passenger region from the descriptor; Loadable moves it to the unit's position on every
        /// check.
        /// </summary>
        Shape3DMetadata                                 _shape;
        /// <summary>
        /// Set once the animator has been reset to the current state, or once a state change has
        /// been requested first; after that the per-tick reset stops.
        /// </summary>
        bool                                            _defaultAnimatorSynchronized = false;
        PalletTemplate.PalletStateData                  _currentStateData = null;
        /// <summary>
        /// Index into pallet.states, not a state ID; directional changes step from it.
        /// </summary>
        int                                             _currentStateIndex;

        // constructor
        public PalletUnit ()
        {
        }

        /// <summary>
        /// Order matters: TemplateData must be assigned before the physics radius, default state
        /// and AI are read from it, and the model is loaded before the unit is born and put to
        /// sleep.
        /// </summary>
        protected override void _InitialseImpl (StageUnitDescriptor desc_)
        {
            base._InitialseImpl (desc_);

            PalletUnitDescriptor palletDesc = desc_ as PalletUnitDescriptor;

            int templateID                  = palletDesc.palletTemplateID;
            PalletTemplate palletTemp       = MetadataManager.Instance.GetTemplate<PalletTemplate> (templateID);

            pallet.TemplateData             = palletTemp;
            pallet.CharacterRadius          = pallet.TemplateData.present.physicsRadius;

            pallet.LoadModel();
            _ResetCurrentState ();
            LoadAI (pallet.TemplateData.attribute.AI);
            pallet.enabled                  = true;

            _shape          = palletDesc.shape;
            pallet.Born ();
            Sleep         = true;
        }

        protected override void _DestroyImpl ()
        {
            _clientCharacter = null;

            base._DestroyImpl();
        }

        /// <summary>
        /// After destroying the unit, returns at once so nothing else runs for it this tick.
        /// </summary>
        protected override void _TickImpl (float deltaTime)
        {
            base._TickImpl (deltaTime);
            _clientCharacter.Tick(deltaTime);

            _SyncDefaultAnimation ();

            if (ClientCharacter.IsDisapper())
            {
                ClientStageUnitManager.Instance.DestroyStageUnit(this, null);
                return;
            }
        }

        /// <summary>
        /// Pallets skip physics correction: position and rotation are returned unchanged.
        /// </summary>
        protected override Vector3 _FixPositionByPhysics (ref Vector3 pos)
        {
            return pos;
        }

        protected override Quaternion _FixRotationByPhysics (ref Quaternion rotation)
        {
            return rotation;
        }

        protected override Client.Character.Character _GetCharacterInstance (BattleStageUnitDescriptor desc)
        {
            return PalletManager.Instance.GetPallet (desc.characterID);
        }

        /// <summary>
        /// If a state change comes before the default animator sync, the flag is forced on so the
        /// next tick's reset cannot replay the old state over the new one. Any option other than
        /// the two handled ones returns false.
        /// </summary>
        public bool ChangeState (PalletStateChangeOption option, int argument)
        {
            if (false == _defaultAnimatorSynchronized)
            {
                Console.Warning.WriteLine ("Pallet[" + ID + "] defautl state no syn !");
                _defaultAnimatorSynchronized = true;
            }

            switch (option)
            {
            case PalletStateChangeOption.ByDirection:
                return _ChangeStateByDirection (0 != argument);

            case PalletStateChangeOption.ToState:
                return _ChangeStateByTargetState (argument);

            default:
                return false;
            }
        }

        /// <summary>
        /// Steps one state with wraparound. Example with 3 states: index 2 forward gives 3, which
        /// wraps to 0; index 0 backward gives -1, which wraps to 2. With no states it returns
        /// false.
        /// </summary>
        bool _ChangeStateByDirection (bool forward)
        {
            if (pallet.states.Length <= 0)
                return false;

            int targetIndex = _currentStateIndex;
            if (forward)
                targetIndex += 1;
            else
                targetIndex -= 1;

            if (targetIndex >= pallet.states.Length)
                targetIndex = 0;
            else if (targetIndex < 0)
                targetIndex = pallet.states.Length - 1;

            return _ChangeStateByTargetStateIndex (targetIndex);
        }

        /// <summary>
        /// Looks up the array index whose stateID matches; a negative index from the search means
        /// no match and returns false.
        /// </summary>
        bool _ChangeStateByTargetState (int targetStateID)
        {
            int index = ArrayEx.Find<PalletTemplate.PalletStateData> (pallet.states, data => {
                return data.stateID == targetStateID;
            });

            return index >= 0 && _ChangeStateByTargetStateIndex (index);
        }

        /// <summary>
        /// The animation is played before the current state fields are updated, because _Play uses
        /// the still-current state to clear its animator flag.
        /// </summary>
        bool _ChangeStateByTargetStateIndex (int targetStateIndex)
        {
            if (pallet.states.Length <= 0)
                return false;

            PalletTemplate.PalletStateData targetStateData = pallet.states[targetStateIndex];
            _Play (targetStateData.animationName);

            _currentStateData = targetStateData;
            _currentStateIndex = targetStateIndex;

            return true;
        }

        /// <summary>
        /// The template's defaultStateID is stored as the index; state data is set only when that
        /// value falls within the states array, otherwise _currentStateData keeps its previous
        /// value.
        /// </summary>
        void _ResetCurrentState ()
        {
            _currentStateIndex = pallet.TemplateData.attribute.defaultStateID;
            if (0 <= _currentStateIndex && _currentStateIndex < pallet.states.Length)
                _currentStateData = pallet.states[_currentStateIndex];
        }

        /// <summary>
        /// Tries PlayAction first. If that fails, it falls back to animator bool properties: the
        /// previous state's property is cleared and the new one is set. With no model, nothing
        /// happens.
        /// </summary>
        void _Play (string animationName)
        {
            Model model = GetModel ();
            if (null != model)
            {
                if (! model.PlayAction (animationName))
                {
                    if (null != _currentStateData)
                        model.SetAnimatorStateBoolProperty (_currentStateData.animationName, false);
                    model.SetAnimatorStateBoolProperty (animationName, true);
                }
            }
        }

        /// <summary>
        /// Returns false while there is no model or it is not yet loaded, so _SyncDefaultAnimation
        /// retries on later ticks. Otherwise it clears the trigger for every state's animation and
        /// then plays the current state directly.
        /// </summary>
        bool _ResetAnimator ()
        {
            Model model = null;

            if (null == (model = GetModel ()) || !model.IsLoaded)
                return false;

            foreach (PalletTemplate.PalletStateData data in pallet.states)
                model.ResetAnimatorTrigger (data.animationName);

            if (null != _currentStateData)
                model.PlayAnimatorState (_currentStateData.animationName);

            return true;
        }

        void _SyncDefaultAnimation ()
        {
            if ((false == _defaultAnimatorSynchronized) && _ResetAnimator ())
                _defaultAnimatorSynchronized = true;
        }

        protected override string _GetDisplayInfo ()
        {
            return pallet.TemplateData.GetDisplayInfo() + " [" + ID;
        }

        // property
        public Pallet pallet
        {
            get { return _clientCharacter as Pallet; }
        }

        public override int type
        {
            get { return (int)StageUnitType.Pallet; }
        }

        /// <summary>
        /// A null passenger is never loadable. Otherwise the shape is first re-centred on the
        /// pallet's current position, then the passenger's position is tested against a region
        /// built from it.
        /// </summary>
        public bool Loadable (PhysicsObject passenger)
        {
            if (null == passenger)
                return false;

            Vector3 pos = passenger.GetPosition();
            _shape.Modify (GetPosition ());

            return MathUtility.PointInRegion (ref pos, _shape.CreateInstance());
        }

        /// <summary>
        /// All-or-nothing: one passenger outside the region logs a warning and rejects the whole
        /// list before anything is loaded. An empty list passes straight to pallet.LoadPassenger.
        /// </summary>
        public bool LoadPassenger (List<Client.Character.Character> passenger)
        {
            for (int i = 0; i < passenger.Count; i++)
            {
                if (! Loadable (passenger[i]))
                {
                    Console.Warning.WriteLine ("Passenger is not in pallet's space.");
                    return false;
                }
            }

            return pallet.LoadPassenger (passenger);
        }

        public void UnloadPassenger ()
        {
            pallet.UnloadPassenger ();
        }
    }
}
