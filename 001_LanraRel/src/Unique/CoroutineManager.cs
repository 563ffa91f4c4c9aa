using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Unique
{
	/// <summary>
	/// 全局协程：挂在一个常驻的隐藏物体上运行，供非MonoBehaviour的代码使用。
	/// 协程里yield一个IIsYieldable时，等到它的isYieldable为true再继续。
	/// </summary>
	public static class CoroutineManager
	{
		public static Coroutine StartCoroutine(IEnumerator routine)
		{
			if( null == routine )
			{
				return null;
			}

			var driver = _Drive( routine );
			_drivers[routine] = driver;
			return _GetRunner().StartCoroutine( driver );
		}

		/// <summary>
		/// Starts routine and hands back an item that can stop it; a null routine gives a null item.
		/// </summary>
		public static void StartCoroutine(IEnumerator routine, out CoroutineItem item)
		{
			item = null == routine ? null : new CoroutineItem( routine );
			StartCoroutine( routine );
		}

		/// <summary>
		/// Stops routine and clears the reference; null is ignored.
		/// </summary>
		public static void KillCoroutine(ref IEnumerator routine)
		{
			IEnumerator driver;
			if( null != routine && _drivers.TryGetValue( routine, out driver ) )
			{
				_drivers.Remove( routine );
				if( null != _runner )
				{
					_runner.StopCoroutine( driver );
				}
			}

			routine = null;
		}

		/// <summary>
		/// Stops every routine and drops the host object; the next routine gets a new one.
		/// </summary>
		public static void Dispose()
		{
			if( null != _runner )
			{
				_runner.StopAllCoroutines();
				Object.Destroy( _runner.gameObject );
				_runner = null;
			}

			_drivers.Clear();
		}

		/// <summary>
		/// Runs routine and the routines it yields, waiting out IIsYieldable items; everything else
		/// it yields goes to the engine's coroutine loop.
		/// </summary>
		private static IEnumerator _Drive(IEnumerator routine)
		{
			var stack = new Stack<IEnumerator>();
			stack.Push( routine );
			while( stack.Count > 0 )
			{
				var top = stack.Peek();
				if( !top.MoveNext() )
				{
					stack.Pop();
					continue;
				}

				var current = top.Current;
				var yieldable = current as IIsYieldable;
				if( null != yieldable )
				{
					while( !yieldable.isYieldable )
					{
						yield return null;
					}

					continue;
				}

				var nested = current as IEnumerator;
				if( null != nested && !(current is CustomYieldInstruction) )
				{
					stack.Push( nested );
					continue;
				}

				yield return current;
			}

			_drivers.Remove( routine );
		}

		private static Runner _GetRunner()
		{
			if( null == _runner )
			{
				var host = new GameObject( "CoroutineManager" );
				Object.DontDestroyOnLoad( host );
				_runner = host.AddComponent<Runner>();
			}

			return _runner;
		}

		private static Runner _runner;
		private static readonly Dictionary<IEnumerator, IEnumerator> _drivers = new Dictionary<IEnumerator, IEnumerator>();

		/// <summary>
		/// The component the routines run on.
		/// </summary>
		private sealed class Runner : MonoBehaviour
		{
		}
	}
}
