using System.Collections;

namespace Unique
{
	/// <summary>
	/// A routine started through CoroutineManager that its owner can stop later; Kill stops it
	/// (a routine already finished is left alone).
	/// </summary>
	public sealed class CoroutineItem
	{
		internal CoroutineItem(IEnumerator routine)
		{
			_routine = routine;
		}

		public void Kill()
		{
			CoroutineManager.KillCoroutine( ref _routine );
		}

		private IEnumerator _routine;
	}
}
