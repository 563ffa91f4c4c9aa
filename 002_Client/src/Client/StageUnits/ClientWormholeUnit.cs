/*
 * Gives a wormhole stage unit a visible body. At initialisation it builds a Gadget from the
 * template's gadgetTemplateID and places it at the descriptor's world position and rotation and
 * local scale. Each tick then mirrors the unit onto that Gadget. _GetStateID maps the unit's
 * normal or working state to a value set in the template, and that value is both the Gadget's
 * start state and the ID its current state is kept equal to while the unit is enabled. The Gadget
 * belongs to this unit and is destroyed with it.
 */
using Unique;
using UnityEngine;
using Unique.StageUnits;
using Client.Character;
using Client.Stages;
using Metadata;

namespace Client.StageUnits
{
    public class ClientWormholeUnit : WormholeUnit
    {
        public ClientWormholeUnit()
        {
        }

        public override int type
        {
            get { return StageUnitSubType.WormholeUnit; }
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);

            int stateID = _GetStateID(_CurrentState);
            // _component stays null when the template names no existing GadgetTemplate, and every
            // later use checks for null, so the unit then runs with no visible body.
            _component = null;

            // The Gadget gets unitID and unitTemplateID of -1 and an interactRadius of 0, so
            // Gadget.IsInteractive is false for it.
            if (MetadataManager.Instance.GetTemplate<GadgetTemplate>(_Template.gadgetTemplateID) != null)
            {
                // 创建Gadget
                _component = StageUnitManager.Instance.StageUnitFactory.Create<Gadget, GadgetDescriptor>(
                    new GadgetDescriptor
                    {
                        unitID = -1,
                        startStateIndex = stateID,
                        stageUnitMetadataType = (int)StageUnitMetadataType.Other,
                        unitTemplateID = -1,
                        gadgetTemplateID = _Template.gadgetTemplateID,
                        interactRadius = 0.0f,
                    }
                );
            }

            // 设置Component的位置朝向
            if (_component != null)
            {
                _component.SetPosition(Descriptor.position, Space.World);
                _component.SetRotation(Descriptor.rotation, Space.World);
                _component.SetScale(Descriptor.scale, Space.Self);
            }
        }

        protected override void _DestroyImpl()
        {
            base._DestroyImpl();

            if (_component != null)
            {
                _component.Destroy();
            }
        }

        protected override void _TickImpl(float deltaTime)
        {
            base._TickImpl(deltaTime);

            if (_component != null)
            {
                // Visibility follows Enable on every tick, but Gadget.Visible only fades when the
                // value actually changes, so repeating the same value does nothing.
                _component.Visible = Enable;

                if (Enable)
                {
                    int stateID = _GetStateID(_CurrentState);
                    // The Gadget is only told to change when the mapped ID differs, because
                    // Gadget.ChangeState replays the animation and fires a state-changed event
                    // even for the state it is already in.
                    if (stateID != _component.GetCurrentStateID())
                    {
                        _component.ChangeState(stateID);
                    }

                    // The Gadget is ticked only while the unit is enabled, so its model sync and
                    // transition check pause while the unit is disabled.
                    _component.Tick(deltaTime);
                }
            }
        }

        /// <summary>
        /// 获取另外一种State对应已经另外处理模型ID
        /// </summary>
        private int _GetStateID(WormholeUnitStateEnum state)
        {
            // Returns 0 when there is no template or when the state is neither normal nor working;
            // for example, working with workingStateIndex 3 returns 3.
            if (_Template == null)
            {
                return 0;
            }

            switch (state)
            {
                case WormholeUnitStateEnum.normal: return _Template.normalStateIndex;
                case WormholeUnitStateEnum.working: return _Template.workingStateIndex;
            }

            return 0;
        }

        /// <summary>
        /// 组装出来的由状态机管理的Gadget
        /// </summary>
        private Gadget _component;
    }
}
