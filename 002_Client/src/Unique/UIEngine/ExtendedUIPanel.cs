/*
 * Sets and reads a UIPanel's depth; for a null panel a message goes to standard error and the
 * getter returns 0.
 */
using System;
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIPanel
	{ 
		public static void SetDepthEx(this UIPanel panel, int depth)
		{
			if(null != panel)
			{
			    panel.depth = depth;
			}
			else
			{
				Console.Error.WriteLine("Failed to set depth to {0}. Because targetPanel is null.", depth);
			}
		}
		
		public static int GetDepthEx(this UIPanel panel)
		{
			if(null != panel)
			{
				return panel.depth;
			}
			else
			{
				Console.Error.WriteLine("Failed to get depth. Because targetPanel is null.");
			}
			
			return 0;
		}	
	}
}
