/*
 * Declares event delegates that take a sender, with or without arguments. Also declares weak
 * handler wrappers that expose a delegate and a membership test, and callbacks for unregistering.
 */
namespace Unique
{
	public delegate void EventType<S>(S sender);
	public delegate void EventType<S, E>(S sender, E args);

	public interface IWeakEventHandler<S>
	{
		EventType<S> Handler { get; }
		bool ContainsEventHandler(EventType<S> eventHandler);
	}

	public interface IWeakEventHandler<S, E>
	{
		EventType<S, E> Handler { get; }
		bool ContainsEventHandler(EventType<S, E> eventHandler);
	}

	/// <summary>
	/// Unlike its two-parameter version, this callback has no access modifier, so it is internal to
	/// the assembly.
	/// </summary>
	delegate void UnregisterCallback<S>(EventType<S> eventHandler);
	public delegate void UnregisterCallback<S, E>(EventType<S, E> eventHandler);
}
