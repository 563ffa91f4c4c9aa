using System.Threading;
using Unique;
using UnityEngine;
using Xunit;

namespace Tests.UI
{
	/// <summary>The typing effect a scripted dialog runs on a label inside its scroll view.</summary>
	[Collection("EngineCore.Frames")]
	public class TypeWriterTests
	{
		// A colored line closes its color tag at the very end; typing reaches it and finishes.
		[Fact]
		public void TextEndingInAClosingTagIsTypedToTheEndAndFinishes()
		{
			using (PlayerLoop.Isolate())
			{
				var view = new GameObject("View");
				view.AddComponent<UIScrollView>();
				var label = new GameObject("Label");
				label.transform.parent = view.transform;
				bool finished = false;
				var writer = new Client.TypeWriter(label.AddComponent<UILabel>(), done => finished = done);
				writer.Content = "[ff0000]Hi[-]";
				writer.Start();
				for (int frame = 0; frame < 100 && !finished; frame++)
				{
					PlayerLoop.Step(0.02f);
					Thread.Sleep(1);
				}
				Assert.True(finished);
				Assert.Equal("[ff0000]Hi[-]", label.GetComponent<UILabel>().text);
			}
		}

		// Lines added in later frames join the ones shown before, and the label grows with them.
		[Fact]
		public void FatLabelKeepsLinesAddedAcrossFrames()
		{
			using (PlayerLoop.Isolate())
			{
				var label = new GameObject("Label").AddComponent<UILabel>();
				var type = typeof(Client.TypeWriter).Assembly.GetType("Unique.UIEngine.UIFatLabel");
				object fat = System.Activator.CreateInstance(type, label, System.Enum.ToObject(type.GetNestedType("TextAlign"), 1));
				type.GetMethod("AddLine").Invoke(fat, new object[] { "one" });
				PlayerLoop.Step(0.02f);
				type.GetMethod("AddLine").Invoke(fat, new object[] { "two" });
				PlayerLoop.Step(0.02f);
				Assert.Equal("one[-]two", label.text);
				Assert.Equal(2 * (label.fontSize + label.spacingY), label.height);
			}
		}
	}
}
