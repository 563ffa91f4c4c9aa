namespace Unique
{
	/// <summary>
	/// Yielded from a routine run by CoroutineManager, holds the routine until isYieldable is true.
	/// </summary>
	public interface IIsYieldable
	{
		bool isYieldable { get; }
	}
}
