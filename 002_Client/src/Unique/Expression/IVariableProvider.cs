namespace Unique.Expression
{
    /// <summary>
    /// Gives the value of a named variable (a stat key such as "HEALTH_POINT") to an expression.
    /// </summary>
    public interface IVariableProvider
    {
        float GetVariableValue(string key);
    }

    /// <summary>
    /// An expression whose result is true or false, evaluated over a provider's variables.
    /// </summary>
    public interface IBooleanExpression
    {
        bool GetValue(IVariableProvider provider);
    }
}
