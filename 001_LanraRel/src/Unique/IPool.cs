/*
 * Pool contract: a pool spawns and recycles items, and each item is disposable with a pre-recycle
 * hook.
 */
using System;

namespace Unique
{
	public interface IPool
	{
		IPoolItem SpawnItem();
		void RecycleItem(IPoolItem item);
	}

	public interface IPoolItem : IDisposable
	{
		void OnPreRecycle();
	}
}
