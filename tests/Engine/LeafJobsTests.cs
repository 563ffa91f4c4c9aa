using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

namespace Tests.Engine
{
	/// <summary>Leaf components of the first commit run by the engine stand-in's frame loop, one job each.</summary>
	public class LeafJobsTests
	{
		const float Step = 1f / 30f;

		static void Run(int frames)
		{
			for (int i = 0; i < frames; i++) PlayerLoop.Step(Step);
		}

		static void ClickAt(int frame, string button)
		{
			PlayerLoop.World.Input.At(frame, () => { GUI.State.PendingClick = button; GUI.State.PendingFrame = frame; });
		}

		[Fact]
		public void Spin_turns_sixty_degrees_a_second_on_each_axis()
		{
			using (PlayerLoop.Isolate())
			{
				Spin spin = new GameObject("Cube").AddComponent<Spin>();
				Run(30);
				// 30 local turns of Euler(2, 2, 2), composed independently: (10.049, 80.047, 80.047).
				Vector3 e = spin.transform.eulerAngles;
				Assert.Equal(10.049, e.x, 0.01);
				Assert.Equal(80.047, e.y, 0.01);
				Assert.Equal(80.047, e.z, 0.01);
			}
		}

		[Fact]
		public void ShakingCamera_sways_the_main_camera_and_restores_it_when_disabled()
		{
			using (PlayerLoop.Isolate())
			{
				GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
				cam.AddComponent<Camera>();
				ShakingCamera shaker = new GameObject("Shaker").AddComponent<ShakingCamera>();
				Run(90);
				Vector3 e = cam.transform.localEulerAngles;
				Assert.Equal(2 * System.Math.Sin(3), e.x, 0.01);
				Assert.Equal(System.Math.Sin(1.5), e.y, 0.01);
				shaker.enabled = false;
				Assert.True(Quaternion.identity == cam.transform.localRotation);
			}
		}

		[Fact]
		public void Switch_button_leaves_exactly_the_other_object_active()
		{
			using (PlayerLoop.Isolate())
			{
				Switch sw = new GameObject("Switch").AddComponent<Switch>();
				sw.a = new GameObject("A");
				sw.b = new GameObject("B");
				ClickAt(2, "Switch Scen");
				Run(3);
				Assert.False(sw.a.activeSelf);
				Assert.True(sw.b.activeSelf);
			}
		}

		[Fact]
		public void Replay_logs_the_pressed_button_on_screen()
		{
			using (PlayerLoop.Isolate())
			{
				new GameObject("Replay").AddComponent<Replay>();
				ClickAt(1, "is not Available ");
				Run(2);
				GuiItem[] labels = GUI.State.Drawn.Where(d => d.Kind == "label").ToArray();
				Assert.Equal(new[] { "rrrrr:kkkkkkkkk", "rrrrr:kkkkkkkkk" }, labels.Select(l => l.Text));
				Assert.Equal(360f, labels[1].Position.y);
			}
		}

		[Fact]
		public void GameQualitySettings_selects_the_level_named_like_the_enum()
		{
			Client.GameQualitySettings.SetQualityLevel(Client.GameQualityLevel.Low, false);
			Assert.Equal("Low", QualitySettings.names[QualitySettings.s_level]);
		}

		[Fact]
		public void DESCrypto_round_trips_data_longer_than_a_block()
		{
			Unique.DESCrypto des = new Unique.DESCrypto("8bytekey");
			byte[] plain = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("payload-", 200)));
			byte[] sealedBytes = des.Encrypt(plain);
			Assert.True(sealedBytes.Length >= plain.Length + 4);
			Assert.Equal(plain, des.Decrypt(sealedBytes));
		}
	}
}
