/*
 * Interfaces for creating and applying mementos and for exposing a skill event source.
 */
namespace Client
{
    #region 原型

    public interface IMemento
    {
        Memento CreateMemento();

        void ApplyMemento(Memento memento);
    }

    public interface ISkillEventSource
    {
        SkillEventSource skillEventSource { get; }
    }

    #endregion
}
