namespace Unique.Expression2
{
    /// <summary>
    /// Gives the truth of a numbered variable (a condition id) to an expression.
    /// </summary>
    public interface IVariableProvider
    {
        bool GetVariableValue(int key);
    }

    public interface IVariableExpression
    {
        bool GetValue(IVariableProvider provider);
    }

    public enum OperatorType
    {
        kNoOp,
        kAndOperator,
        kOrOperator,
        kNot,
    }

    /// <summary>
    /// A leaf: the variable with the given key.
    /// </summary>
    public class Variable : IVariableExpression
    {
        public Variable(int key)
        {
            Key = key;
        }

        public int Key { get; private set; }

        public bool GetValue(IVariableProvider provider)
        {
            return provider.GetVariableValue(Key);
        }
    }

    /// <summary>
    /// Joins Expression1 and Expression2 by AND or OR, negates Expression1 (kNot) or passes it on
    /// (kNoOp). Error marks text that did not parse; such an expression reads as false.
    /// </summary>
    public class VariableExpression : IVariableExpression
    {
        public IVariableExpression Expression1;
        public IVariableExpression Expression2;
        public OperatorType Operator;
        public bool Error;

        public bool GetValue(IVariableProvider provider)
        {
            if (Error)
                return false;
            switch (Operator)
            {
                case OperatorType.kAndOperator:
                    return Expression1.GetValue(provider) && Expression2.GetValue(provider);
                case OperatorType.kOrOperator:
                    return Expression1.GetValue(provider) || Expression2.GetValue(provider);
                case OperatorType.kNot:
                    return !Expression1.GetValue(provider);
                default:
                    return Expression1.GetValue(provider);
            }
        }
    }
}
