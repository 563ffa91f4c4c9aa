/*
 * Six comparison operators, numbered 0 to 5 in declared order.
 */
namespace Client
{
    public enum ConditionOP
    {
        Less,
        NotLess,
        Greater,
        NotGreater,
        Equal,
        NotEqual
    }
}
