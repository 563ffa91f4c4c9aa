/*
 * Collects web nodes to preload and remembers every local path seen, so each path is queued once.
 * Groups are flattened recursively, and empty nodes record only a path. PreloadByPool creates a
 * prefab pool for a new path and queues the node it returns.
 */
using System;
using System.Collections.Generic;
using Lua;
using Unique.Web;

namespace Unique.Web
{
	[Wrappable]
	public class WebNodePreloader
	{
		public void Add(IWebNode node, string localPath=null)
		{
			if(null == node)
			   return;

			if(node is EmptyWebNode)
			{//字面值
			   // An empty node records its path but queues no node.
			   if(!string.IsNullOrEmpty(localPath))
				   _pathCache.Add(localPath);
			   else if(os.isEditorMode)
				   Console.Warning.WriteLine("[Add()] please provide a valid localPath");

			   return;
			}

			WebGroup group = node as WebGroup;
			if(null != group)
			{//IWebNode配置集合
				_AddGroupNode(group);
			}
			else
			{//具体的结点
				_AddLeafNode(node, localPath);
			}
		}

		private void _AddLeafNode(IWebNode node, string localPath)
		{
			ILocalPath lp = node as ILocalPath;
			if(null == lp)
			{
			   Console.Warning.WriteLine("[WebPreloader.Add()] node is not a ILocalPath, node={0}", node);
			   return;
			}

			// An explicit localPath takes precedence over the node's own path.
			localPath = localPath ?? lp.localPath;

			// indecated: 相同的path尝试缓存，之前已经成功的要过滤掉。
			if(_pathCache.Contains(localPath))
				return;

			_pathCache.Add(localPath);
			_nodes.Add(node);
		}

		private void _AddGroupNode(WebGroup group)
		{
			var children = group.nodes;

			for (int g = 0, size = children.Count; g < size; g++)
			{
				// Children are added without a path, so each uses its own localPath, and nested
				// groups recurse through Add.
				Add(children[g]);
			}
		}

		public bool Contains(string localPath)
		{
			return null != localPath && _pathCache.Contains(localPath);
		}

		public void Clear()
		{
			_pathCache.Clear();
			_nodes.Clear();
		}

		public void PreloadByPool(string localPath)
		{
			if(string.IsNullOrEmpty(localPath))
				return;

			if(Contains(localPath))
				return;

			var pool = PrefabPool.GetPool(localPath);
			if(null != pool)
			{// 已经创建过的,
				// An existing pool only marks the path as seen; no node is queued for it.
				_pathCache.Add(localPath);
				return;
			}

			WebArgument arg = new WebArgument()
			{
				localPath = localPath
			};

			IWebNode node = PrefabPool.CreatePool(arg, _OnPoolCreated);
			Add(node, localPath);
		}

		private static void _OnPoolCreated(PrefabPool pool)
		{
			// indecated: 第一次创建pool时，按size预先创建一个下。时机： {creatPool + 展示界面} 之前。
			pool.Preload(preloadAmount: 1, completeOneCallback: null);
        }

		public IList<IWebNode> GetNodes()
		{
			return _nodes;
		}

		// accumulative content!
		private readonly HashSet<string> _pathCache = new HashSet<string>();
		/// <summary>
		/// Entries are never removed one by one; only Clear empties this list and the path set
		/// together.
		/// </summary>
		private readonly List<IWebNode> _nodes = new List<IWebNode>();
	}
}
