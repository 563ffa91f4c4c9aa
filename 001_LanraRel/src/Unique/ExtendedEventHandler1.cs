using System;
using System.Reflection;
using UnityEngine;

namespace Unique
{
	/// <summary>
	/// 该类用于编辑器分析Event对象以检查是否对事件对象存在循环引用.
	/// 正常情况下,循环引用需要手工书写弱引用代理对象进行解循环引用操作.(具体书写方式参照AchievementManager类前两个事件监听器)
	/// 对象开发者使用这些方法由编辑器帮助添加代理对象,可以省去该工作.
	/// e.g.：
	///		按照原来
	///		_eventHandle += OnZZZEvent;	// 监听,可能循环引用而无法释放
    /// 
    ///     使用后
    ///     _eventHandle += _eventHandle.CreateHandlerEx(OnZZZEvent, eh => _eventHandle -= eh);	// 带分析特性的监听, 编辑器下可方便之.
    ///     real build 和 finale build 不会受到任何影响,参与编译, 是纯编辑器行为.
	/// </summary>
	public static class ExtendedEventHandler1
	{
		/// <summary>
		/// In the editor, wraps eventHandler in a WeakEventHandler given unregister, which subtracts
		/// a handler from the owner's event field; elsewhere eventHandler is returned unchanged.
		/// </summary>
		public static EventType<S> CreateHandlerEx<S>(this EventType<S> srcEvent, EventType<S> eventHandler, Action<EventType<S>> unregister)
		{
			if(os.isEditorMode)
			{
				return _MakeWeak(eventHandler, eh => unregister(eh));
			}
			return eventHandler;
		}

		/// <summary>
		/// Finds the proxy in srcEvent that wraps eventHandler, so the caller subtracts the proxy;
		/// the first match wins. Otherwise eventHandler itself is returned.
		/// </summary>
		public static EventType<S> DestroyHandlerEx<S>(this EventType<S> srcEvent, EventType<S> eventHandler)
		{
			if(os.isEditorMode && srcEvent != null)
			{
				Delegate[] invocationList = srcEvent.GetInvocationList();
				foreach (Delegate del in invocationList)
				{
					var weakEventHandler = del.Target as IWeakEventHandler<S>;
					if (weakEventHandler != null && weakEventHandler.ContainsEventHandler(eventHandler))
					{
						return del as EventType<S>;
					}
				}
			}
			return eventHandler;
		}

		private static EventType<S> _MakeWeak<S>(EventType<S> eventHandler, UnregisterCallback<S> unregister) 
		{
			if (eventHandler == null)
				throw new System.ArgumentNullException("eventHandler");
			// The proxy type is built from the handler's declaring type, so static methods and
			// target-less delegates are rejected.
			if (eventHandler.Method.IsStatic || eventHandler.Target == null)
				throw new System.ArgumentException("Only instance methods are supported.", "eventHandler");

			var wehType = typeof(WeakEventHandler<,>).MakeGenericType(eventHandler.Method.DeclaringType, typeof(S));
			// The proxy must have a non-public constructor taking the handler and the unregister
			// callback.
			var wehConstructor = wehType.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(EventType<S>), typeof(UnregisterCallback<S>) }, null);
			var weh = (IWeakEventHandler<S>)wehConstructor.Invoke(new object[] { eventHandler, unregister });
			return weh.Handler;
		}
	}
}
