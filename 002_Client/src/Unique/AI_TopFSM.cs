/*
 * Acts as the root AI machine for one context. It owns one BehaviourContext per child layer and
 * keeps that dictionary in step with AddChild, RemoveChild and RemoveALLChildren. It publishes the
 * dictionary and a shared perception context through the AIContext, so states can reach them.
 * ApplyDescriptor starts the sensors and makes the enter state an AIConCurrentState built from the
 * stored descriptor; that state then adds the normal and special sub-machines as children. Each
 * Tick copies fresh sensor data into the perception context before the base machine tick.
 */
using System.Collections.Generic;
using Metadata;
using UnityEngine;
using Unique.StageUnits;
using Unique.Stages;
using Unique.FSM;
using Unique.AIEngine;

namespace Unique
{
    /// <summary>
    /// AI的根状态机，它负责：<para/>
    /// 1.创建以及配置运行时AI行为树;<para/>
    /// 2.存储AI运行时的上下文数据;<para/>
    /// 3.分发事件。<para/>
    /// AI中AIDescriptor.normalAI字段对应的子状态机永久运行，AIDescriptor.specialAI字段中对应的层级只运行一个。<para/>
    /// </summary>
    public class AI_TopFSM : AI_HFSM
    {
        private Metadata.AIDescriptor _data;
        private Dictionary<FSM.LayerTag, BehaviourContext> _contexts;
        private readonly PreceptionContext _preceptionContext;
        private readonly SenserManager _senserManager;

        public AI_TopFSM(AIContext content)
            : base(content)
        {
            // The dictionary and the perception context are shared through Content, so adding or
            // removing entries here changes what every state reading Content.contexts sees.
            _contexts = new Dictionary<LayerTag, BehaviourContext>(LayerTag.tagComparer);
            _preceptionContext = new PreceptionContext();
            _senserManager = new SenserManager();
            Content.contexts = _contexts;
            Content.AIPreceptionContext = _preceptionContext;
        }

        /// <summary>
        /// 设置AI数据并构造状态机行为树
        /// </summary>
        /// <param name="data"></param>
        public void ApplyDescriptor(Metadata.AIDescriptor data)
        {
            _data = data;
            _senserManager.Start();
            // The enter state is built later through this delegate, so _data must be set before
            // the machine creates that state.
            EnterStateConstructor = this._CreateEnterState;
        }

        public override bool Tick(float deltaTime)
        {
            // Sensors tick and copy their results into the perception context before the states
            // tick, so conditions see this frame's data.
            _senserManager.Tick(deltaTime);
            _senserManager.UpdatePreceptionContext(_preceptionContext);
            return base.Tick(deltaTime);
        }

        private FSM.FiniteStateMachine<AIContext>.State _CreateEnterState()
        {
            return new AIConCurrentState(Content, this)
                .ApplyFunc(s => s.ApplyDescriptor(_data));
        }

        protected override BehaviourContext _GetBehaviourContext()
        {
            BehaviourContext context = base._GetBehaviourContext();
            if (context == null)
            {
                // Falls back to the context registered under the top machine's own layer when the
                // base lookup finds none; context stays null if that layer is missing too.
                _contexts.TryGetValue(Layer, out context);
            }
            return context;
        }

        #region SubState

        /// <summary>
        /// 添加子状态机
        /// </summary>
        /// <param name="child">子状态机</param>
        public override void AddChild(IHFSM child)
        {
            // Dictionary.Add throws ArgumentException if a child with the same layer is already
            // registered. Waypoints are null when no stage is current.
            _contexts.Add(child.Layer, new BehaviourContext()
                .ApplyFunc(c =>
                {
                    c.subFSM = child as AI_HFSM;
                    c.waypoints = StageManager.Instance.CurrentStage != null ? StageManager.Instance.CurrentStage.template.waypoints : null;
                }));
            base.AddChild(child);
        }

        /// <summary>
        /// 移除并销毁子状态机
        /// </summary>
        /// <param name="layer"></param>
        public override void RemoveChild(LayerTag layer)
        {
            _contexts.Remove(layer);
            base.RemoveChild(layer);
        }

        public override void RemoveALLChildren()
        {
            _contexts.Clear();
            base.RemoveALLChildren();
        }

        #endregion

        #region Sensor

        public void InitSensers(SenserDescriptor[] sensers)
        {
            _senserManager.Init(sensers);
        }

        #endregion

        #region Debug

        public static void Log(string text, ObjectData obj)
        {
            // Logs when DebugTarget has id and objectType both 0, or when it equals the given
            // object.
            if ((DebugTarget.id == 0 && DebugTarget.objectType == 0) || 
                DebugTarget.Equals(obj))
            {
                    Debug.Log(text);
            }
        }

        public static bool DebugMode = false;
        public static bool StopMonsterAI = false;
        public static ObjectData DebugTarget = new ObjectData();
        #endregion

    }
}
