/*
 * Adds NeedYieldEx checks that are true only when a WebItem or WebPrefab is non-null, not done,
 * not killed and not disposed.
 */
using Lua;

namespace Unique.Web
{
	public static class ExtendedWebItem1
	{
		public static bool NeedYieldEx(this WebItem web)
		{
			if(null != web && !web.isDone && !web.isKilled && !web.IsDisposed())
				return true;
			
			return false;
		}
	}

	[Wrappable]
	public static class ExtendedWebPrefab1
	{
		public static bool NeedYieldEx(this WebPrefab webPrefab)
		{
			if(null != webPrefab && !webPrefab.isDone && !webPrefab.isKilled && !webPrefab.IsDisposed())
				return true;
			
			return false;
		}
	}
}
