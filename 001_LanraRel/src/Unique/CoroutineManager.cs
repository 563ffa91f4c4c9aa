using System.Collections;
using UnityEngine;

namespace Unique
{
	/// <summary>
	/// 全局协程：挂在一个常驻的隐藏物体上运行，供非MonoBehaviour的代码使用。
	/// </summary>
	public static class CoroutineManager
	{
		public static Coroutine StartCoroutine(IEnumerator routine)
		{
			if( null == routine )
			{
				return null;
			}

			return _GetRunner().StartCoroutine( routine );
		}

		/// <summary>
		/// Stops routine and clears the reference; null is ignored.
		/// </summary>
		public static void KillCoroutine(ref IEnumerator routine)
		{
			if( null != routine && null != _runner )
			{
				_runner.StopCoroutine( routine );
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

		/// <summary>
		/// The component the routines run on.
		/// </summary>
		private sealed class Runner : MonoBehaviour
		{
		}
	}
}
