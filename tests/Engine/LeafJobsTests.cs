/*
 * Drives small components and helpers one at a time. Components get 1/30 s frames through
 * PlayerLoop.Step inside an isolated world, with scripted clicks and key presses. The task
 * manager, weighted random and DES helpers are called directly, and each test checks the visible
 * effect of its subject.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

namespace Tests.Engine
{
	/// <summary>Leaf components run by the engine stand-in's frame loop, one job each.</summary>
	public class LeafJobsTests
	{
		const float Step = 1f / 30f;

		static void Run(int frames)
		{
			for (int i = 0; i < frames; i++) PlayerLoop.Step(Step);
		}

		static void ClickAt(int frame, string button)
		{
			// Queues a click on the named button for the given frame, with the pending frame tying
			// the click to that frame.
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
				// 90 frames is 3 s. The expected x of 2·sin(3) and y of sin(1.5) mean y sways at
				// half the rate and half the size of x.
				Run(90);
				Vector3 e = cam.transform.localEulerAngles;
				Assert.Equal(2 * System.Math.Sin(3), e.x, 0.01);
				Assert.Equal(System.Math.Sin(1.5), e.y, 0.01);
				shaker.enabled = false;
				// Disabling resets the rotation at once, without another frame.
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
				// The click lands on frame 2, so three frames are run to reach it.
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
			// s_level is the index the call selected, and its name must be Low.
			Assert.Equal("Low", QualitySettings.names[QualitySettings.s_level]);
		}

		sealed class CountingTask : Unique.TaskBase
		{
			internal int Ticks, LastMessage;
			public override int GetTaskType() { return 7001; }
			protected override void _DoTick() { Ticks++; }
			protected override void _OnMessage(int idMessage, object state) { LastMessage = idMessage; }
		}

		[Fact]
		public void TaskManager_ticks_running_tasks_routes_messages_and_drops_stopped_ones()
		{
			CountingTask task = new CountingTask();
			task.Start();
			Unique.TaskManager.Instance.Tick();
			Unique.TaskManager.Instance.Tick();
			// The running task is found by its type 7001.
			Assert.True(Unique.TaskManager.Instance.SendMessage(7001, 5));
			Assert.Equal(5, task.LastMessage);
			// After Stop, the next Tick drops the task without ticking it, so Ticks stays 2 and a
			// message to 7001 finds no task.
			task.Stop();
			Unique.TaskManager.Instance.Tick();
			Assert.Equal(2, task.Ticks);
			Assert.False(Unique.TaskManager.Instance.SendMessage(7001, 6));
		}

		[Fact]
		public void RandomUtility_weighted_pick_never_takes_a_zero_or_negative_weight()
		{
			List<int> weights = new List<int> { -5, 0, 3 };
			// Only index 2 has a positive weight, so it is picked every time. The call also sets
			// the negative weight to 0 in the list, and it returns -1 when no weight is positive.
			for (int i = 0; i < 50; i++) Assert.Equal(2, Unique.RandomUtility.Random(weights));
			Assert.Equal(new[] { 0, 0, 3 }, weights);
			Assert.Equal(-1, Unique.RandomUtility.Random(new List<int> { 0, 0 }));
		}

		[Fact]
		public void DESCrypto_round_trips_data_longer_than_a_block()
		{
			Unique.DESCrypto des = new Unique.DESCrypto("8bytekey");
			byte[] plain = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("payload-", 200)));
			byte[] sealedBytes = des.Encrypt(plain);
			// The 1600-byte plain text grows by at least 4 bytes when sealed and decrypts back
			// unchanged.
			Assert.True(sealedBytes.Length >= plain.Length + 4);
			Assert.Equal(plain, des.Decrypt(sealedBytes));
		}

		[Fact]
		public void AnimEditorGame_camera_flies_only_while_a_mouse_button_is_held()
		{
			using (PlayerLoop.Isolate())
			{
				GameObject editor = new GameObject("AnimEditorGame");
				GameObject cam = new GameObject("Camera");
				cam.transform.SetParent(editor.transform, false);
				cam.AddComponent<Camera>();
				editor.AddComponent<global::Anim.AnimEditorGame>();
				InputState input = PlayerLoop.World.Input;
				// W alone, pressed on frame 1, leaves the camera in place.
				input.At(1, () => input.Press(KeyCode.W));
				Run(3);
				Assert.Equal(0f, cam.transform.localPosition.z, 3);
				// The right button is held from frame 3, so three frames of 0.2 add up to 0.6.
				input.At(3, () => { input.Mouse[1] = true; input.MouseDown[1] = true; });
				Run(3);
				// Right button: 0.2 a frame forward; middle would be 0.05.
				Assert.Equal(0.6f, cam.transform.localPosition.z, 3);
			}
		}
	}
}
