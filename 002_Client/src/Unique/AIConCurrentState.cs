/*
 * Runs one AI stage as a concurrent state. On entry it builds a normal sub-machine and one
 * sub-machine per special descriptor, and attaches all of them as children of the owning machine.
 * On exit it removes them again by the same layer tags. Each tick walks the owner's child tree
 * depth first and ticks every sub-machine that is neither the top machine nor finished, then runs
 * the base state tick. Layer events aimed at the normal layer stop or reset the normal
 * sub-machine, which is how special states pause and resume it. ApplyDescriptor must be called
 * before entry, because entry and exit both read the stored descriptor.
 */
using System;
using Metadata;
using Unique.FSM;

namespace Unique
{
    /// <summary>
    /// 并发状态认为AIDescriptor中Normal模块保持一直运行，Special模块最终之执行一个。<para/>
    ///
    /// Special模块机制有：<para/>
    /// 1.循环等待sync的机制：特殊状态启动后，普通状态等待sync状态，特殊状态退出后，//<para/>
    /// 2.AIConCurrentState依次Tick其子自身(normalAI)及其子状态机(specialAI)，打断时，依次检查//<para/>
    /// </summary>
    public class AIConCurrentState : FiniteStateMachine<AIContext>.State
    {
        /// <summary>
        /// Descriptor whose normalAI entry and specialAI list decide which sub-machines are built;
        /// set by ApplyDescriptor.
        /// </summary>
        private Metadata.AIDescriptor _data;
        private AI_HFSM _fsm;
        /// <summary>
        /// Normal-layer sub-machine built on each entry; it stays null until the first entry.
        /// </summary>
        private AI_HFSM _normalFSM;

        public AIConCurrentState(AIContext context, AI_HFSM fsm)
            : base(context)
        {
            _fsm = fsm;
        }

        public void ApplyDescriptor(Metadata.AIDescriptor data)
        {
            _data = data;
        }

        protected override FiniteStateMachine<AIContext>.State _DoEvent(Event e)
        {
            LayerEvent layerEv = e as LayerEvent;
            if (layerEv == null)
                return base._DoEvent(e);

            // Only events on the NormalAI layer are handled here; each one is marked Used and is
            // still passed on to the base handler.
            if (layerEv.Layer.Equals(AIFSMLayer.NormalAI))
            {
                if (e is FiniteAIEvent)
                {
                    _normalFSM.Stop();
                    layerEv.Used = true;
                    return base._DoEvent(e);
                }
                if (e is ResetAIEvent)
                {
                    _normalFSM.Reset();
                    layerEv.Used = true;
                    return base._DoEvent(e);
                }
            }

           return  base._DoEvent(e);
        }

        protected override FiniteStateMachine<AIContext>.State _DoTick(float deltaTime)
        {
            _Tick(_fsm, deltaTime);
            return base._DoTick(deltaTime);
        }

        private void _Tick(IHFSM hfsm, float deltaTime)
        {
            // The top machine is skipped here, and so are finished machines, but the children of a
            // finished machine are still visited.
            if (!(hfsm is AI_TopFSM) && !hfsm.Finited)
                (hfsm as AI_HFSM).Tick(deltaTime);

            if (hfsm.Children != null)
            {
                for(int i = 0; i < hfsm.Children.Count; ++i)
                {
                    IHFSM sub = hfsm.Children[i];
                    _Tick(sub, deltaTime);
                }
            }
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<AIContext>.State lastState)
        {
            _normalFSM = _CreateSubFSM(_data.normalAI, AIFSMLayer.NormalAI);

            if (AI_TopFSM.DebugMode)
            {
                AI_TopFSM.Log("当前阶段有" +_data.specialAI.Count + "个特殊状态且ID：" + _fsm.stageUnit.ID + ".", _fsm.stageUnit.ObjectData);
            }

            for (int i = 0; i < _data.specialAI.Count; ++i)
            {
                AISubFSMDescriptor specialSub = _data.specialAI[i];
                // Special layers are tagged by their index, so the third entry gets
                // SpecialAI.AddLayer(2); _OnExit rebuilds the same tags to remove them.
                _CreateSubFSM(specialSub, AIFSMLayer.SpecialAI.AddLayer(i));
            }
        }


        protected override void _OnExit(Event e, FiniteStateMachine<AIContext>.State nextState)
        {
            _fsm.RemoveChild(AIFSMLayer.NormalAI);
            for (int i = 0; i < _data.specialAI.Count; ++i)
            {
                LayerTag layer = AIFSMLayer.SpecialAI.AddLayer(i);
                _fsm.RemoveChild(layer);
            }

            // Any child left after the known layers are removed is reported, and all children are
            // cleared, so the next entry starts with an empty child list.
            if (_fsm.Children.Count != 0)
            {
                Console.Error.WriteLine("AI在退出AIConCurrentState时，主状态机上带有子状态机");
                _fsm.RemoveALLChildren();
            }
        }

        private AI_HFSM _CreateSubFSM(AISubFSMDescriptor desc, LayerTag layer)
        {
            if (AI_TopFSM.DebugMode)
            {
                AI_TopFSM.Log("创建AI子状态机" + desc.text + "ID：" + _fsm.stageUnit.ID + ".", _fsm.stageUnit.ObjectData);
            }

            AI_HFSM fsm = new AI_HFSM(Content);
            // The layer is set before AddChild because AI_TopFSM.AddChild keys the new
            // BehaviourContext by child.Layer. Reset comes after AddChild, so that context already
            // exists when the child resets.
            fsm.Layer = layer;
            fsm.ApplyDescriptor(desc);
            _fsm.AddChild(fsm);
            fsm.Reset();

            return fsm;
        }

        public override string ToString()
        {
            return string.Format(
                "{0}"+
                "\n=================normal Ai Current State==================\n"+
                "{1}"+ 
                "\n===================normal Ai Current State====================",
                _fsm.GetFSMText(),
                _normalFSM != null ? _normalFSM.ToString() : "");
        }
    }
}
