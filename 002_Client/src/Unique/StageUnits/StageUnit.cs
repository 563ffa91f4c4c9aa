/*
 * Defines cloneable unit descriptors and the abstract stage unit, which owns an object identity,
 * an event source, a behaviour manager and an optional AI state machine. Initialse must run first
 * to build these parts, Tick then drives them each frame, and Destroy tears them down in a fixed
 * order. AI changes are only requested by LoadAI and are applied at the start of the next
 * non-sleeping Tick. Subclasses extend setup, teardown and ticking through the protected hook
 * methods.
 */
using Metadata;
using Unique.AIEngine;
using UnityEngine;

namespace Unique.StageUnits
{
    public abstract class StageUnitDescriptor
    {
        public int unitID;
        public int stageUnitMetadataType = -1; // InvalidMetmetadataType: no metadata kind; Metadata.StageUnitMetadataType lacks that member
        public int unitTemplateID;
        public abstract int type { get; }
        protected abstract StageUnitDescriptor _Create();
        /// <summary>
        /// _Create supplies an instance of the concrete subclass and CopyFrom fills it, so
        /// subclasses that add fields override CopyFrom to copy them.
        /// </summary>
        public StageUnitDescriptor Clone()
        {
            StageUnitDescriptor ret = _Create();
            ret.CopyFrom(this);
            return ret;
        }
        public virtual void CopyFrom(StageUnitDescriptor desc)
        {
            unitID = desc.unitID;
            stageUnitMetadataType = desc.stageUnitMetadataType;
            unitTemplateID = desc.unitTemplateID;
        }

        // 由于ShapeCopy在dc2中不写成虚函数的形式了，所以也提取到外部
        protected static void _IShapeCopy(ref MathUtility.IShape src, ref MathUtility.IShape dst)
        {
            // dst takes src through the first type in this chain that src matches, so an earlier
            // type wins when src matches several. When src matches none of them, dst is left
            // unchanged.
            if (src is AxisAlignRectangle2D) dst = (AxisAlignRectangle2D)src;
            else if (src is Circle2D) dst = (Circle2D)src;
            else if (src is Polygen2D) dst = (Polygen2D)src;
            else if (src is Rectangle2D) dst = (Rectangle2D)src;
            else if (src is Sector2D) dst = (Sector2D)src;
            else if (src is AxisAlignCube) dst = (AxisAlignCube)src;
            else if (src is Cube) dst = (Cube)src;
            else if (src is Cylinder) dst = (Cylinder)src; // Cylinder 包含 CimpleCylinder 的转换
            else if (src is SectorCylinder) dst = (SectorCylinder)src;
            else if (src is Sphere) dst = (Sphere)src;
        }
    }

    public abstract class StageUnit : IActor, IEventSource, IPreceptionContextOwner //设计中不允许Monster直接访问StageUnit的AI机制
    {
        /// <summary>
        /// Unit types of the client's players, monsters and pets (ClientObjectType's numbers).
        /// </summary>
        public const int MASK_PLAYER = 0x41;
        public const int MASK_MONSTER = 0x42;
        public const int MASK_PET = 70;
        /// <summary>
        /// This counter is shared by all units and is never reset here. IDs for units without a
        /// descriptor run SelfID_SEED, SelfID_SEED + 1, and so on.
        /// </summary>
        private static int _unitCount_WithoutDescriptor;//当没有传入描述体的时候计数的静态成员变量
        //所有组件的基类
        private bool _isDestroyed;
        private ObjectData _objectData;
        public abstract int type { get; }
        private StageUnitDescriptor _descriptor;
        private AI_TopFSM _AI_TopFSM;//状态机
        //Behavior
        private BehaviourManager _behaviourManager;//行为管理器，这个StageUnit的Behavior像素通过这个发出去
        private EventSource _eventSource;
        private bool _sleep;
        /// <summary>
        /// Setting this makes Sleep true for every unit, whatever its own flag says.
        /// </summary>
        public static bool AIPause { get; set; }//静态变量，调试用的 // 用户触发，作用于所有的怪物
        public virtual bool Sleep
        {
            get { return (_sleep || AIPause); }
            set { _sleep = value; }
        }

        public StageUnit()
        {
        }

        public static void Initialse(StageUnit unit, StageUnitDescriptor desc)
        {
            unit._Initialse(desc);
        }
        /// <summary>
        /// Without a descriptor, _descriptor stays null, and metaID and metaType both read it, so
        /// they need a unit initialised with a descriptor.
        /// </summary>
        protected virtual void _Initialse(StageUnitDescriptor desc)
        {
            int unitID;

            if (desc != null)
            {
                _descriptor = desc;
                unitID = desc.unitID;

            }
            else//如果没有传入描述符
            {
                unitID = StageUnitManager.SelfID_SEED + _unitCount_WithoutDescriptor;
                ++_unitCount_WithoutDescriptor;
            }

            // The object data uses the subclass's type, so the event source is built with the
            // events of that same type.
            _objectData = new ObjectData { objectType = type, id = unitID };
            _eventSource = new EventSource(_objectData, EventType.GetEvents(type));
            _behaviourManager = new MultiHierarchicalBehaviourManager(this);
            _AI_TopFSM = null;//状态机

            // The subclass hook runs last, after every base part it might use already exists.
            _InitialseImpl(desc);
        }

        /// <summary>
        /// 主角销毁函数
        /// </summary>
        public virtual void Destroy()
        {

            // The state machine stops before the event source and behaviour manager are disposed.
            // After Destroy both of those are null, so this method expects to run once.
            if (_AI_TopFSM != null)
            {
                _AI_TopFSM.Stop();
                _AI_TopFSM = null;
            }

            eventSource.Dispose();//EventSource
            behaviourManager.Dispose();//BehaviourManager

            // The hook runs after disposal but before the fields are nulled, so a subclass can
            // still reach these objects while cleaning up.
            _DestroyImpl();
            _behaviourManager = null;
            _eventSource = null;
            _isDestroyed = true;
        }

        /// <summary>
        /// 每帧调用
        /// </summary>
        /// <param name="deltaTime"></param>
        public virtual void Tick(float deltaTime)
        {
            // A pending AI is applied before the AI ticks, and behaviours tick after the AI.
            // _TickImpl runs even while the unit sleeps.
            if (!Sleep)
            {
                if (_needLoadAI)
                {
                    _needLoadAI = false;
                    // The flag is cleared before the attempt, so a failed apply is not retried
                    // until LoadAI is called again, and the previous state machine keeps running.
                    if (!_ApplyAI(_currentAITemplateID))
                        Console.Error.WriteLine("can't apply AI with template $id" + _currentAITemplateID);
                }
                if (AI != null)
                    AI.Tick(deltaTime);
                behaviourManager.Tick(deltaTime);
            }
            _TickImpl(deltaTime);
        }

        //获取master
        public virtual StageUnit GetMaster() { return null; }
        //根据时机获取Pet
        public virtual StageUnit GetPetByOrderType(PetOrderType type) { return null; }

        /// <summary>
        /// 加载某个AI,该方法在Tick()前有效，如果有新的AI的时候，会自动的重置对应的 AITemplateID
        /// </summary>
        /// <param name="aiTemplateID">AI的模板的ID</param>
        public void LoadAI(int aiTemplateID)
        {
            // The request is recorded even when the ID is unchanged, so loading the same ID again
            // rebuilds and resets the state machine on the next Tick. _OnAIChanged fires at once,
            // but only for a different ID.
            int oldTemplateID = _currentAITemplateID;
            _currentAITemplateID = aiTemplateID;
            _needLoadAI = true; //这里只是提交了AI请求，并不立刻执行，这样另其在Tick之前执行
            if (_currentAITemplateID != oldTemplateID)
            {
                _OnAIChanged(oldTemplateID, _currentAITemplateID);
            }
        }

        /// <summary>
        /// 停止当前AI，停止AI会导致无法驱动StageUnit
        /// </summary>
        protected void StopAI()
        {
            if (AI != null)
            {
                AI.Stop();
            }
        }
        protected void ResetAI()
        {
            if (AI != null)
            {
                AI.Reset();
            }
        }
        //应用AI
        private bool _ApplyAI(int aiTemplateID)
        {
            AITemplate aiTemplate = null;
            // An ID of 0 or below clears the AI: the current machine stops and none replaces it,
            // and the call returns true. A positive ID with no template returns false and leaves
            // the current machine in place.
            if ((aiTemplateID <= 0) || ((aiTemplate = MetadataManager.Instance.GetTemplate<AITemplate>(aiTemplateID)) != null))
            {
                if (_AI_TopFSM != null)
                {
                    _AI_TopFSM.Stop();
                    _AI_TopFSM = null;
                }

                if (aiTemplate != null)
                {
                    AIContext context = new AIContext();
                    context.stageUnit = this;
                    // The context links the new machine back to this unit; the descriptor is
                    // applied before Reset puts the machine into its starting state.
                    _AI_TopFSM = new AI_TopFSM(context);
                    _AI_TopFSM.ApplyDescriptor(aiTemplate.descriptor);
                    _AI_TopFSM.Reset();
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// 这里定义Template,及其相关函数
        /// </summary>
        public int metaID { get { return _descriptor.unitTemplateID; } }//模板ID
        public int metaType { get { return _descriptor.stageUnitMetadataType; } }//怪物是普通怪还是boss之类的
        protected virtual void _InitialseImpl(StageUnitDescriptor desc)
        {
        }
        protected virtual void _DestroyImpl()
        {
        }
        protected virtual void _TickImpl(float deltaTime)
        {

        }
        protected virtual void _OnAIChanged(int oldAI, int newAI)
        {

        }

        public virtual ITransformObject GetTransformObject()
        {
            return null;
        }
        //这个是可以转换的模型
        public virtual Model GetModel()
        {
            return null;
        }

        /// <summary>
        /// StageUnit的显示和藏起来，藏起来不能和摄像机进行碰撞
        /// </summary>
        public virtual bool Visible { get; set; }

        // 测试复合结构中的碰撞的问题
        public virtual bool HitWithOthers
        {
            // Subclasses are expected to override this property; the base version only logs, reads
            // as true and ignores writes.
            get
            {
                Console.Error.WriteLine("sub class have to implement this function");
                return true;
            }
            set
            {
                Console.Error.WriteLine("sub class have to implement this function");
            }
        }


        public ObjectData GetObjectData()
        {
            return _objectData;
        }

        /// <summary>
        /// After Destroy the behaviour manager is null, so actions are silently dropped.
        /// </summary>
        public void DoAction(ActionParameter parameter)
        {
            if (behaviourManager != null)
            {
                behaviourManager.DoAction(parameter);
            }
        }

        public override string ToString()
        {
            // The text is the object type's name followed by the ID in parentheses.
            return string.Format("{0}({1})", ObjectType.ToString(_objectData.objectType), ID);
        }

        //AIFSM
        protected AI_TopFSM AI { get { return _AI_TopFSM; } }
        public int ID { get { return _objectData.id; } }
        public ObjectData ObjectData { get { return _objectData; } }
        public StageUnitDescriptor Descriptor { get { return _descriptor; } }
        public BehaviourManager behaviourManager { get { return _behaviourManager; } }
        //Event
        public EventSource eventSource { get { return _eventSource; } }
        //AISystem
        bool _needLoadAI;
        //用来记录当前使用的AI模板的ID
        private int _currentAITemplateID = 0;
        public int AITemplateID { get { return _currentAITemplateID; } }//读取AI模板的ID
        /// <summary>
        /// This reads through _AI_TopFSM directly, so it needs an AI template that has already been
        /// applied.
        /// </summary>
        public PreceptionContext PreceptionContext { get { return _AI_TopFSM.Content.AIPreceptionContext; } }

        public string AIDebugString
        {
            get
            {
                // An empty string means no state machine is active.
                return _AI_TopFSM != null ? _AI_TopFSM.ToString() : "";
            }
        }

        public bool IsDestroyed { get { return _isDestroyed; } }
    }
}
