using System.Collections.Generic;

/// <summary>
/// A named shader parameter of a screen effect whose values can be saved and restored.
/// </summary>
public interface IScreenEffectParam
{
    void Push();

    void Pop();

    void Peek();
}

/// <summary>
/// A named shader parameter of a screen effect; Push saves the value, Pop restores and drops the
/// saved one, Peek restores it and keeps it saved.
/// </summary>
public class ScreenEffectParam<T> : IScreenEffectParam
{
    private readonly Stack<T> _saved = new Stack<T>();

    public string Name { get; private set; }

    public T Value { get; set; }

    public ScreenEffectParam(string name)
    {
        Name = name;
    }

    public void Push()
    {
        _saved.Push(Value);
    }

    public void Pop()
    {
        if (_saved.Count > 0)
            Value = _saved.Pop();
    }

    public void Peek()
    {
        if (_saved.Count > 0)
            Value = _saved.Peek();
    }
}
