using System;
using System.Collections.Generic;

namespace Unique.Web
{
	/// <summary>
	/// Waits for a set of nodes; done when every node is done or killed, then calls its handler
	/// once. nodes is the list it was given.
	/// </summary>
	public class WebGroup : IWebNode
	{
		internal WebGroup(IList<IWebNode> nodes, Action<WebGroup> handler)
		{
			this.nodes = nodes ?? EmptyArray<IWebNode>.Instance;
			_handler = handler;
		}

		public IList<IWebNode> nodes { get; private set; }

		public bool isDone { get; private set; }

		public bool isKilled { get; private set; }

		public bool isUseless
		{
			get { return isDone || isKilled; }
		}

		/// <summary>
		/// The mean progress of the nodes.
		/// </summary>
		public float progress
		{
			get
			{
				if( isDone || nodes.Count == 0 )
				{
					return 1f;
				}

				var sum = 0f;
				for( var i = 0; i < nodes.Count; ++i )
				{
					var node = nodes[i];
					sum += null != node ? node.progress : 1f;
				}

				return sum / nodes.Count;
			}
		}

		public int size
		{
			get
			{
				var sum = 0;
				for( var i = 0; i < nodes.Count; ++i )
				{
					if( null != nodes[i] )
					{
						sum += nodes[i].size;
					}
				}

				return sum;
			}
		}

		/// <summary>
		/// Kills the group and every node in it that can be killed.
		/// </summary>
		public void Kill()
		{
			if( isDone || isKilled )
			{
				return;
			}

			isKilled = true;
			_handler = null;
			for( var i = 0; i < nodes.Count; ++i )
			{
				var webNode = nodes[i] as WebNode;
				if( null != webNode )
				{
					webNode.Kill();
				}
				else
				{
					var group = nodes[i] as WebGroup;
					if( null != group )
					{
						group.Kill();
					}
				}
			}
		}

		/// <summary>
		/// Main thread: true once finished (the handler has then been called).
		/// </summary>
		internal bool _TryFinish()
		{
			if( isKilled )
			{
				return true;
			}

			for( var i = 0; i < nodes.Count; ++i )
			{
				var node = nodes[i];
				if( null != node && !node.isUseless )
				{
					return false;
				}
			}

			isDone = true;
			CallbackTools.Handle( ref _handler, this, "[WebGroup]" );
			return true;
		}

		private Action<WebGroup> _handler;
	}
}
