/*
 * A stage object whose look is driven by a list of template states; each state has an animation, a
 * sound effect name and an interactive flag. Initialisation loads the template and the model and
 * sets the start state. Once the model has loaded, a one-time sync resets the states' animator
 * triggers and plays either the fade-in or the current state's animation. ChangeState moves
 * between states by ID or by direction, plays the new animation and fires a state-changed event.
 * While an animator transition is pending, _transiting blocks directional changes until
 * _CheckTransiting sees the target state reached. Visible fades the model in or out, using fadein
 * and fadeout actions when the model has the ADDLayer.fade state.
 */
using System;
using Client.Character;
using Metadata;
using UnityEngine;
using Unique;
using Unique.StageUnits;
using Lua;

namespace Client.StageUnits
{
    [Wrappable]
    public class Gadget : ClientStageUnit
    {
        public Gadget()
        {
            // Because _visible starts true, a first assignment of Visible = true does nothing;
            // only setting it to false starts a fade.
            _visible = true;
            _enableChange = true;
        }

        public override int type
        {
            get { return StageUnitSubType.Gadget; }
        }

        public override Model GetModel()
        {
            return _model;
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);

            GadgetDescriptor desc = desc_ as GadgetDescriptor;
            int templateID = desc.gadgetTemplateID;
            // The template lookup is not null-checked, so gadgetTemplateID must name an existing
            // GadgetTemplate; ClientWormholeUnit checks this before creating a gadget.
            _template = MetadataManager.Instance.GetTemplate<GadgetTemplate>(templateID);

            // The start state is set before the model loads, so _curStateData is ready when the
            // load-time sync chooses which animation to play.
            _ResetCurrentState();
            _LoadModel(_template.present.AssetsBundle);
            // The name joins the class name, subtype and ID, such as Gadget-<type>-12; for
            // subclasses whose type is Other, the template ID is appended as well.
            Name = string.Format("{0}-{1}-{2}", GetType().Name, type, ID);

            if (type == StageUnitSubType.Other)
            {
                Name += "-" + desc.gadgetTemplateID;
            }
        }

        protected override string _GetDisplayInfo()
        {
            return _template.GetDisplayInfo() + "-" + ID;
        }

        protected void _LoadModel(string modelFile)
        {
            // The model may not be loaded yet, so the sync is tried here and then again from
            // _TickImpl until it succeeds.
            _model = ModelManager.Instance.CreateModel(modelFile);
            AttachChild(_model);

            _TrySyncDefaultAnimation();
        }

        private void _TrySyncDefaultAnimation()
        {
            // _modelLoaded makes the sync run only once, on the first call that finds the model
            // loaded.
            if (_modelLoaded == false)
            {
                if (_model.IsLoaded)
                {
                    _modelLoaded = true;

                    // Fade support is detected by the model having the ADDLayer.fade animator
                    // state.
                    if (_model.IsAnimatorStateInfoName(_s_animatorFadeStateName))
                    {
                        _fadein_surpport = true;
                    }

                    if (_template.states != null)
                    {
                        for (int i = 0; i < _template.states.Count; ++i)
                        {
                            _model.ResetAnimatorTrigger(_template.states[i].animationName);
                        }
                    }

                    // If the gadget is still in its start state, it fades in. If ChangeState
                    // already moved it while the model was loading, that state's animation is
                    // played directly instead.
                    if (_curStateIndex == Descriptor.startStateIndex)
                    {
                        _FadeIn();
                    }
                    else
                    {
                        _PlayCurrentStateAnimation();
                    }
                }
            }
        }

        /// <summary>
        /// With fade support, the fadein action goes through _Play. Without it, the model is shown
        /// at once, set back to the start state, and that state's animation is played.
        /// </summary>
        private void _FadeIn()
        {
            if (_fadein_surpport)
            {
                _Play(_s_fadeinAnimationName);
            }
            else
            {
                _model.Visible = true;
                _ResetCurrentState();
                _PlayCurrentStateAnimation();
            }
        }

        /// <summary>
        /// _curStateIndex is always set to the start index, but _curStateData only changes when
        /// that index lies inside the state list. Otherwise an error is written and the previous
        /// data stays, which is null on first use; with null data, state changes and interactivity
        /// are off.
        /// </summary>
        private void _ResetCurrentState()
        {
            _curStateIndex = Descriptor.startStateIndex;
            if (_template.states != null)
            {
                if (0 <= _curStateIndex && _curStateIndex < _template.states.Count)
                {
                    _curStateData = _template.states[_curStateIndex];
                }
                else
                {
                    Console.Error.WriteLine("Gadget的开始状态编号不合法！Unit:[{0}],Template:[{1}]", Descriptor.unitID, Descriptor.gadgetTemplateID);
                }
            }
            else
            {
                Console.Error.WriteLine("创建Gadget当前状态为状态不存在！Unit:[{0}],Template:[{1}]", Descriptor.unitID, Descriptor.gadgetTemplateID);
            }
        }

        private void _PlayCurrentStateAnimation()
        {
            // A successful PlayAction clears _transiting; otherwise the state's animator state is
            // played directly and _transiting keeps its value.
            if (_model != null && _curStateData != null)
            {
                if (_model.PlayAction(_curStateData.animationName))
                {
                    _transiting = false;
                }
                else
                {
                    _model.PlayAnimatorState(_curStateData.animationName);
                }
            }
        }

        private void _FadeOut()
        {
            if (_fadein_surpport)
            {
                _Play(_s_fadeoutAnimationName);
            }
            else
            {
                // Without fade support the model is hidden at once and set back to the start state.
                _model.Visible = false;
                _ResetCurrentState();
                _PlayCurrentStateAnimation();
            }
        }

        private void _CheckTransiting()
        {
            // A pending transition ends once the animator reports the current state's animation
            // name, which allows directional changes again.
            if (_curStateData != null && _model.IsLoaded && _transiting)
            {
                if (_model.IsAnimatorStateInfoName(_curStateData.animationName))
                {
                    _transiting = false;
                }
            }
        }

        protected override void _DestroyImpl()
        {
            // The model is released through ModelManager and the field cleared before the base
            // teardown runs.
            ModelManager.Instance.DestroyModel(_model);
            _model = null;

            base._DestroyImpl();
        }

        protected override void _TickImpl(float deltaTime)
        {
            // Nothing is synced before the model has loaded; the first tick after loading runs the
            // one-time start-up sync.
            if (_model.IsLoaded == false)
            {
                return;
            }

            // 等到了有ADD层的动作后，在CI层持续更新其显示状态
            _TrySyncDefaultAnimation();
            _CheckTransiting();

        }

        public float FixedInteractRadiusSquared
        {
            get
            {
                // Negative infinity lies below every squared distance, so any range test against
                // it fails when the gadget is not interactive or its state forbids interaction.
                // Otherwise, a radius of 2 gives 4.
                if (IsInteractive == false || IsInInteractiveState == false)
                    return float.NegativeInfinity;

                return Descriptor.interactRadius * Descriptor.interactRadius;
            }
        }

        public override bool IsInteractive
        {
            get
            {
                // A gadget counts as interactive only when its descriptor radius is not
                // approximately zero, so a radius of 0 turns interaction off.
                return Mathf.Approximately(Descriptor.interactRadius, 0.0f) == false;
            }
        }

        public bool IsInInteractiveState
        {
            get
            {
                // Interaction also needs state changes enabled and the current state's interactive
                // flag set.
                return EnableChange == true && _curStateData != null && _curStateData.interactive == true;
            }
        }

        public float TitleHeight
        {
            get
            {
                // 2.5 is used as the title height when there is no template.
                if (_template == null)
                    return 2.5f;
                else
                    return _template.titleHeight;
            }
        }

        /// <summary>
        /// 按照配置文件中状态的顺序，推进，回退当前状态
        /// </summary>
        /// <param name="forward">方向</param>
        public void ChangeState(bool forward)
        {
            if (EnableChange == false)
                return;
            _ChangeStateByDirection(forward);
        }

        /// <summary>
        /// 更改当前状态为目标状态
        /// </summary>
        public void ChangeState(int targetStateID)
        {
            if (EnableChange == false)
                return;
            _ChangeStateByTargetState(targetStateID);
        }

        public int GetCurrentStateID()
        {
            // -1 means there is no current state data, for example when the start index was out of
            // range.
            if (_curStateData == null)
                return -1;

            return _curStateData.stateID;
        }

        /// <summary>
        /// Searches the template list for the first state with this ID; an unknown ID changes
        /// nothing.
        /// </summary>
        private void _ChangeStateByTargetState(int targetStateID)
        {
            if (_template.states != null)
            {
                for (int i = 0; i < _template.states.Count; ++i)
                {
                    var state = _template.states[i];
                    if (state.stateID == targetStateID)
                    {
                        _ChangeStateByTargetStateIndex(i);
                        return;
                    }
                }
            }
        }

        private void _ChangeStateByDirection(bool forward)
        {
            // Directional moves are ignored while a transition is pending; changes by ID have no
            // such check.
            if (_transiting == true)
                return;

            if (_template.states != null)
            {
                // Past either end, Linear clamps and any other action type wraps. With 4 states at
                // index 3, forward gives 3 under Linear and 0 otherwise; at index 0, back gives 0
                // under Linear and 3 otherwise.
                var targetStateIndex = _curStateIndex + (forward ? 1 : -1);
                if (targetStateIndex < 0)
                {
                    if (_template.actionType == GadgetActionType.Linear)
                    {
                        targetStateIndex = 0;
                    }
                    else
                    {
                        targetStateIndex = _template.states.Count - 1;
                    }
                }
                else if (targetStateIndex >= _template.states.Count)
                {
                    if (_template.actionType == GadgetActionType.Linear)
                    {
                        targetStateIndex = _template.states.Count - 1;
                    }
                    else
                    {
                        targetStateIndex = 0;
                    }
                }

                _ChangeStateByTargetStateIndex(targetStateIndex);
            }
        }

        private void _ChangeStateByTargetStateIndex(int targetStateIndex)
        {
            // Nothing changes when there is no state list, no current state data, or an index out
            // of range.
            if (_template.states == null)
            {
                return;
            }

            if (_curStateData == null)
            {
                return;
            }

            if (targetStateIndex < 0 || targetStateIndex >= _template.states.Count)
            {
                return;
            }

            var newStateData = _template.states[targetStateIndex];

            // change state
            int oldStateID = GetCurrentStateID();
            // The old ID is read before _curStateData is replaced, and _Play runs before the
            // replacement so it can still turn off the old state's animator bool.
            _Play(newStateData.animationName);
            _curStateData = newStateData;
            _curStateIndex = targetStateIndex;

            // send event to all sub-system！！！
            eventSource.FireEvent_GadgetStateChanged(oldStateID, GetCurrentStateID());
        }

        private void _Play(string animationName)
        {
            if (_model != null)
            {
                // If the model plays the name as an action, no transition is pending. Otherwise
                // the animator is switched by setting the old state's bool false and the new one's
                // true, and _transiting stays true until _CheckTransiting sees the new state.
                if (_model.PlayAction(animationName))
                {
                    _transiting = false;
                    _OnPlayAction(animationName);
                }
                else
                {
                    if (_curStateData != null)
                    {
                        _model.SetAnimatorStateBoolProperty(_curStateData.animationName, false);
                    }
                    _model.SetAnimatorStateBoolProperty(animationName, true);
                    _transiting = true;
                    _OnPlayAction(animationName);
                }
            }
        }

        private void _OnPlayAction(string actionName)
        {
            // The loop does not stop at the first match, so the sound effect comes from the last
            // state whose animationName matches.
            string sfxName = string.Empty;
            for (int i = 0; i < _template.states.Count; ++i)
            {
                if (_template.states[i].animationName == actionName)
                {
                    sfxName = _template.states[i].sfxName;
                }
            }

            if (_model != null)
            {
                _model.PlaySFX(sfxName);
            }
        }

        public override bool Visible
        {
            get
            {
                return _visible;
            }

            set
            {
                // Only a real change triggers a fade, so assigning the same value again does
                // nothing.
                if (_visible != value)
                {
                    _visible = value;

                    if (_visible)
                    {
                        _FadeIn();
                    }
                    else
                    {
                        _FadeOut();
                    }
                }
            }
        }

        public bool EnableChange
        {
            get
            {
                return _enableChange;
            }

            set
            {
                _enableChange = value;
            }
        }

        public GadgetDescriptor Descriptor
        {
            get
            {
                // This is a typed view of the base descriptor; it is null if the base descriptor
                // is not a GadgetDescriptor.
                return base.Descriptor as GadgetDescriptor;
            }
        }

        public GadgetTemplate Template
        {
            get
            {
                return _template;
            }
        }

        static Gadget()
        {
            // The fade state name and the fadein and fadeout action names are set once and shared
            // by all gadgets.
            _s_animatorFadeStateName = "ADDLayer.fade";
            _s_fadeinAnimationName = "fadein";
            _s_fadeoutAnimationName = "fadeout";
        }

        private Model _model;
        private bool _fadein_surpport;

        /// <summary>
        /// 是否在内存中显示
        /// </summary>
        private bool _visible;
        
        private GadgetTemplate _template;
        /// <summary>
        /// Set once the load-time sync has run; it is never cleared.
        /// </summary>
        private bool _modelLoaded;

        /// <summary>
        /// 当前是否处于状态过渡状态
        /// </summary>
        private bool _transiting;

        /// <summary>
        /// _curStateIndex is the position in the template's state list, which directional moves
        /// step through. The state ID is separate and is read from _curStateData.
        /// </summary>
        private int _curStateIndex;
        private GadgetTemplate.StateData _curStateData;

        /// <summary>
        /// 能否改变状态
        /// </summary>
        private bool _enableChange;

        /// <summary>
        /// ADD层Fade状态名
        /// </summary>
        private static readonly string _s_animatorFadeStateName;

        // 可以被用户定制的动作名
        private static readonly string _s_fadeinAnimationName;
        private static readonly string _s_fadeoutAnimationName;
    }
}
