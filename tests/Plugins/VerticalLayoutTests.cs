/*
 * Checks that VerticalLayout.Arrange places each active widget below the ones added before it,
 * using each widget's pivot and height, and leaves inactive widgets where they are. Widget builds
 * a widget with a given pivot, height and active state. The layout is filled through AddNext in
 * order and then arranged once.
 */
using Unique.UIEngine;
using UnityEngine;
using Xunit;

namespace Tests.Plugins
{
	/// <summary>The client's VerticalLayout stacking widgets of the NGUI stand-in from the top down.</summary>
	public class VerticalLayoutTests
	{
		static T Widget<T>(string name, UIWidget.Pivot pivot, int height, bool active = true) where T : UIWidget
		{
			GameObject go = new GameObject(name);
			T w = go.AddComponent<T>();
			w.rawPivot = pivot;
			w.height = height;
			go.SetActive(active);
			return w;
		}

		[Fact]
		public void Arrange_stacks_widgets_under_the_first_by_pivot()
		{
			using (PlayerLoop.Isolate())
			{
				UIWidget first = Widget<UIWidget>("first", UIWidget.Pivot.TopLeft, 40);
				UILabel centred = Widget<UILabel>("centred", UIWidget.Pivot.Center, 20);
				UISprite top = Widget<UISprite>("top", UIWidget.Pivot.Top, 30);
				VerticalLayout layout = new VerticalLayout();
				layout.AddNext(first);
				layout.AddNext(centred);
				layout.AddNext(top);
				layout.Arrange();
				Assert.Equal(0f, first.transform.localPosition.y);
				// The first widget spans 0 to -40. The Center-pivot label is 20 high and its top
				// sits at -40, so its centre is at -40 - 10 = -50.
				Assert.Equal(-50f, centred.transform.localPosition.y);
				// The Top-pivot sprite starts where the label ends, at -40 - 20 = -60.
				Assert.Equal(-60f, top.transform.localPosition.y);
			}
		}

		[Fact]
		public void Arrange_skips_inactive_widgets_and_takes_no_height_for_them()
		{
			using (PlayerLoop.Isolate())
			{
				UIWidget first = Widget<UIWidget>("first", UIWidget.Pivot.TopLeft, 40);
				UIWidget hidden = Widget<UIWidget>("hidden", UIWidget.Pivot.Top, 100, active: false);
				UIWidget last = Widget<UIWidget>("last", UIWidget.Pivot.Top, 10);
				VerticalLayout layout = new VerticalLayout();
				layout.AddNext(first);
				layout.AddNext(hidden);
				layout.AddNext(last);
				layout.Arrange();
				Assert.Equal(0f, hidden.transform.localPosition.y);
				Assert.Equal(-40f, last.transform.localPosition.y);
			}
		}
	}
}
