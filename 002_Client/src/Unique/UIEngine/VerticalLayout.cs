/*
 * Stacks widgets top to bottom in the order they were added: AddNext collects them, Arrange
 * positions them and Clear empties the list. Arrange leaves the first widget in place and puts
 * each later enabled, active widget directly below the previous one, changing only local Y.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Unique.UIEngine
{
	/// <summary>
	/// 垂直的排列，从上往下，与UIGrid类似，但是效果不同。UIGrid会将还有多余高度的变大的UIWidget拉回来至同一水平。
	/// </summary>
	[Lua.Wrappable]
	public class VerticalLayout
	{
		public VerticalLayout()
		{
			_widgets = new List<UIWidget>();
		}
		/// <summary>
		/// 将新的Widget从上往下排列。
		/// </summary>
		/// <param name="widget">一个Widget.</param>
		public void AddNext(UIWidget widget)
		{
			if(null != widget)
			{
				_widgets.Add(widget);
			}
		}
		/// <summary>
		/// 移除所有。
		/// </summary>
		public void Clear()
		{
			_widgets.Clear();
		}
		/// <summary>
		/// 重新排列。在子项目改变后，才需要调用，不用频繁调用。
		/// </summary>
		public void Arrange()
		{
			int total = _widgets.Count;
			if(total > 1)
			{
				var widget = _widgets[0];
				var tf = widget.transform;
				// The first widget is never moved or checked; the running bottom edge starts at
				// its Y minus its height, e.g. Y 0 and height 40 give -40.
				float nextY = tf.localPosition.y - widget.height;
				for(var i=1;i<total;++i)
				{
					var next = _widgets[i];
					// Disabled or inactive widgets are skipped and take up no space.
					if(next.enabled && next.gameObject.activeInHierarchy)
					{
						tf = next.transform;
						var pivot = next.pivot;
						var oheight = next.height;
						switch(pivot)
						{
							// 记最上
						case UIWidget.Pivot.Top:
						case UIWidget.Pivot.TopLeft:
						case UIWidget.Pivot.TopRight:
						{
							var y = nextY;
							var p = tf.localPosition;
							tf.localPosition = new Vector3(p.x, y, p.z);
						}
							break;
							// 记中下
						case UIWidget.Pivot.Center:
						case UIWidget.Pivot.Left:
						case UIWidget.Pivot.Right:
						{
							// Vertically centred pivots sit half a height lower: nextY -40 and
							// height 20 give Y -50.
							var y = nextY-oheight*0.5f;
							var p = tf.localPosition;
							tf.localPosition = new Vector3(p.x, y, p.z);
						}
							break;
						default:
							// Bottom pivots are not moved, yet nextY still advances below.
							Console.Error.WriteLine("未知UI项Pivot类型{0}，位置移动将不及预期。UI项GameObject为：{1}", pivot.ToString(), next.name);
							break;
						}
						nextY -= oheight;
					}
				}
			}
		}
		#region Fields
		
		/// <summary>
		/// 按添加顺序从上往下排列的子项目。
		/// </summary>
		private readonly List<UIWidget> _widgets;
		#endregion
	}
}
