/*
 * Holds one shared big-memory cache for UI loads, and a path may be cached only while big-memory
 * mode is on.
 */
using Lua;

namespace Unique
{
	[Wrappable]
	/// <summary>
	/// 对加载下来的数据，muffin做了一层cache。考虑版本情况，不排除失效的可能，更不排除bug。
	/// 所以这里设计一份“大内存加载模式的DataCache”，业务层面（比如lua层）可以给定条件namespace，让符合条件的才尝试使用这份cache，不符合的还走普通加载流程。
	/// 但是只有业务层面可以知道“当前ab版本不存在更新”，才会启用该cache。具体见loader.checkVersion()。
	/// </summary>
	public class UIBigMemoryCache : BigMemoryCacheBase
	{
		public static readonly UIBigMemoryCache Instance = new UIBigMemoryCache();

		/// <summary>
		/// localPath is ignored, so caching depends only on isBigMemoryMode.
		/// </summary>
		protected override bool _IsCacheable(string localPath)
		{
			//只有在“大内存加载模式”时，同时满足caceable条件的才能进入cache资源的逻辑。
			return isBigMemoryMode;
		}
	}
}
