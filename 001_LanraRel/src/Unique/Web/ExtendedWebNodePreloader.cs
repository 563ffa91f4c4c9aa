/*
 * Extension methods that add either a node list, or every node of another preloader, to a
 * preloader with a null callback. A null preloader or source is ignored.
 */
using System.Collections.Generic;

namespace Unique.Web
{
	public static class ExtendedWebNodePreloader
	{
		public static void AddEx(this WebNodePreloader preloader, IList<IWebNode> nodes)
		{
			if (null != preloader && null != nodes)
			{
				var count = nodes.Count;
				for (var i = 0; i < count; i++)
				{
					var node = nodes[i];
					preloader.Add(node, null);
				}
			}
		}
		
		public static void AddEx(this WebNodePreloader preloader, WebNodePreloader subPreloader)
		{
			if (null != preloader && null != subPreloader)
			{
				var nodes = subPreloader.GetNodes();
				preloader.AddEx(nodes);
			}
		}
	}
}
