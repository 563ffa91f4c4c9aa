/*
 * Keeps a delegate's method and only a weak reference to its target, so Invoke calls the method
 * while the target lives and returns null once it is collected.
 */
using System.Reflection;

namespace Unique
{
	public class WeakDelegate
	{
		public WeakDelegate(System.Delegate del)
		{
			_targetRef = new System.WeakReference(del.Target);
			_method = del.Method;
		}

		private readonly System.WeakReference _targetRef;
		private readonly System.Reflection.MethodInfo _method;

		public object Invoke(params object[] args)
		{
			var target = _targetRef.Target;
			if(target != null)
			{
				return _method.Invoke(target, args);
			}
			return null;
		}
	}
}
