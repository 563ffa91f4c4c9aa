/*
 * Lets an event hold only a weak reference to the listener. Each class turns the handler's method
 * into an open delegate that takes the target as its first argument. It hands out its own Invoke
 * as Handler for subscribing, and on each call it fetches the target from the weak reference.
 * While the target is alive the call is forwarded. After the target is collected, the next call
 * passes Handler to the unregister callback once.
 */
using System;
using System.Reflection;

namespace Unique
{
	/// <summary>
	/// Proxy that calls an instance handler through a weak reference to its target, so the event
	/// does not keep the listener alive; once the target is collected, the next call unregisters
	/// the proxy.
	/// </summary>
	internal sealed class WeakEventHandler<T, S> : IWeakEventHandler<S> where T : class
	{
		private delegate void OpenEventHandler(T target, S sender);

		internal WeakEventHandler(EventType<S> eventHandler, UnregisterCallback<S> unregister)
		{
			_targetRef = new WeakReference( eventHandler.Target );
			_method = eventHandler.Method;
			// With a null target, CreateDelegate binds the method as open, so the handler must be
			// an instance method whose declaring type fits T.
			_openHandler = (OpenEventHandler)Delegate.CreateDelegate( typeof(OpenEventHandler), null, eventHandler.Method );
			// Handler is created once, so the delegate that gets subscribed is the same instance
			// later passed to unregister.
			_handler = Invoke;
			_unregister = unregister;
		}

		public EventType<S> Handler
		{
			get { return _handler; }
		}

		public bool ContainsEventHandler(EventType<S> eventHandler)
		{
			// Matches on method and live target; once the target is collected, no instance handler
			// matches.
			return null != eventHandler && eventHandler.Method == _method && ReferenceEquals( eventHandler.Target, _targetRef.Target );
		}

		private void Invoke(S sender)
		{
			var target = _targetRef.Target as T;
			if( null != target )
			{
				_openHandler( target, sender );
			}
			else if( null != _unregister )
			{
				// Clearing _unregister makes removal happen at most once, even if the event fires
				// again before the removal takes effect.
				_unregister( _handler );
				_unregister = null;
			}
		}

		private readonly WeakReference _targetRef;
		private readonly MethodInfo _method;
		private readonly OpenEventHandler _openHandler;
		private readonly EventType<S> _handler;
		private UnregisterCallback<S> _unregister;
	}

	/// <summary>
	/// The two-argument form of WeakEventHandler.
	/// </summary>
	public sealed class WeakEventHandler<T, S, E> : IWeakEventHandler<S, E> where T : class
	{
		private delegate void OpenEventHandler(T target, S sender, E args);

		public WeakEventHandler(EventType<S, E> eventHandler, UnregisterCallback<S, E> unregister)
		{
			_targetRef = new WeakReference( eventHandler.Target );
			_method = eventHandler.Method;
			_openHandler = (OpenEventHandler)Delegate.CreateDelegate( typeof(OpenEventHandler), null, eventHandler.Method );
			_handler = Invoke;
			_unregister = unregister;
		}

		public EventType<S, E> Handler
		{
			get { return _handler; }
		}

		public bool ContainsEventHandler(EventType<S, E> eventHandler)
		{
			// Same match rule as the one-argument form: the same method and the same still-living
			// target.
			return null != eventHandler && eventHandler.Method == _method && ReferenceEquals( eventHandler.Target, _targetRef.Target );
		}

		private void Invoke(S sender, E args)
		{
			var target = _targetRef.Target as T;
			if( null != target )
			{
				_openHandler( target, sender, args );
			}
			else if( null != _unregister )
			{
				_unregister( _handler );
				_unregister = null;
			}
		}

		private readonly WeakReference _targetRef;
		private readonly MethodInfo _method;
		private readonly OpenEventHandler _openHandler;
		private readonly EventType<S, E> _handler;
		private UnregisterCallback<S, E> _unregister;
	}
}
