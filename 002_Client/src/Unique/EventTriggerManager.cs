/*
 * TriggerChecker turns a ComplexConditionData into conditions, each made by ConditionFactory and
 * bound to an AIState, and evaluates them in one of two ways. Without an expression, every
 * condition must hold. With a parsed Expression2 expression, the expression reads each variable by
 * calling back into GetVariableValue with a condition id. Per-check stubs cache each condition's
 * result, so a condition named several times in the expression is evaluated once per check.
 * Destroy hands the conditions back to the factory.
 */
using System;
using Metadata;

namespace Unique
{
    /// @brief 触发器父类
    public abstract class IEventTrigger
    {

        public abstract bool Actived
        {
            get;
            set;
        }

        /// @brief 条件检测
        protected abstract bool _CheckConditions();

        protected IEventTrigger()
        {
        }
    }

    public class TriggerChecker : Expression2.IVariableProvider
    {
        protected AIState _state;
        protected ComplexConditionData _metadata;
        protected ConditionStub[] _conditions;
        private Expression2.IVariableExpression _expression;

        /// <summary>
        /// The expression is parsed before the conditions are built. A parse error is only logged:
        /// the parsed expression is still kept and is used by later checks.
        /// </summary>
        public TriggerChecker(AIState state, ComplexConditionData data)
        {
            _conditions = EmptyArray<ConditionStub>.Instance;
            _metadata = data;
            int conditionCount = _metadata.conditions.Count;

            // 条件间关系为表达式
            if (!ExtendedString.IsNullOrEmptyEx(_metadata.expression))
            {
                _expression =
                    Expression2.Parser.BuildExpression(_metadata.expression);

                if ((_expression as Expression2.VariableExpression).Error)
                {
                    Console.Error.WriteLine("表达式 {0} 解析错误 AI模板id: {1}", _metadata.expression, state.ToString());
                }
            }

            // 生成条件列表
            _conditions = new ConditionStub[conditionCount];
            for (int i = 0; i < conditionCount; ++i)
            {
                ConditionDescriptor desc = _metadata.conditions[i];
                Condition condition = ConditionFactory.Instance.Create(desc);
                // 添加AIState指针
                condition.SetAIState(state);
                // The stub keeps the descriptor id, which is the variable key the expression uses
                // to refer to this condition.
                _conditions[i] = new ConditionStub(desc.id, condition);
            }
        }

        #region Expression2.IVariableProvider Members

        /// <summary>
        /// Stubs are searched linearly, and the first one with a matching id wins if ids repeat. An
        /// id with no condition logs an error and reads as false.
        /// </summary>
        public bool GetVariableValue(int key)
        {
            for (int i = 0; i < _conditions.Length; ++i)
            {
                ConditionStub stub = _conditions[i];
                if (stub.ID == key)
                {
                    // Only the first reference within one check evaluates the condition; later
                    // references reuse the cached Result.
                    stub.CheckEnough();
                    return stub.Result;
                }
            }
            Console.Error.WriteLine("没有找到对应的条件判断 " + key);
            return false;
        }

        #endregion

        /// <summary>
        /// The shared empty array replaces the recycled conditions, so a later _CheckConditions
        /// sees zero conditions and returns true.
        /// </summary>
        private void _ClearCondtions()
        {
            for (int i = 0; i < _conditions.Length; i++)
            {
                Condition condition = _conditions[i].Condition;
                ConditionFactory.Instance.Recycle(condition);
            }
            _conditions = EmptyArray<ConditionStub>.Instance;
        }

        public virtual void Destroy()
        {
            _ClearCondtions();
            _metadata = null;
            _expression = null;
            _state = null;
        }

        /// <summary>
        /// With no conditions the check always passes. Without an expression it stops at the first
        /// false condition, so the conditions after it are not evaluated that time. With an
        /// expression, every stub is reset first so results cached by the previous check are not
        /// reused.
        /// </summary>
        protected bool _CheckConditions()
        {
            int conditionCount = _conditions.Length;
            if (0 == conditionCount)
            {
                return true;
            }

            if (null == _expression)
            {
                for (int i = 0; i < conditionCount; ++i)
                {
                    var condition = _conditions[i].Condition;
                    if (false == condition.CheckEnough())
                    {
                        return false;
                    }
                }
                return true;
            }

            for (int i = 0; i < conditionCount; ++i)
            {
                ConditionStub stub = _conditions[i];
                stub.ResetCheck();
            }
            return _expression.GetValue(this);
        }

        /// <summary>
        /// Pairs a condition with its descriptor id and caches one evaluation result between
        /// ResetCheck calls.
        /// </summary>
        protected class ConditionStub
        {
            public ConditionStub(int id, Condition condition)
            {
                ID = id;
                Condition = condition;
                Result = false;
            }

            public int ID
            {
                get;
                private set;
            }

            public Condition Condition
            {
                get;
                private set;
            }

            public bool Result
            {
                get;
                private set;
            }

            private bool _checked = false;

            public void CheckEnough()
            {
                if (_checked == false)
                {
                    _checked = true;
                    Result = Condition.CheckEnough();
                }
            }

            public void ResetCheck()
            {
                _checked = false;
            }
        }
    }

    class EventTriggerManager
    {
        public EventTriggerManager()
        {
        }
    }
}
