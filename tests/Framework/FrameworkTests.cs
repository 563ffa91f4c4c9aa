/*
 * Five xunit tests drive client framework pieces through their public calls: the event manager and
 * a oneshot event source, the smart camera's follow and zoom states, the screen effect manager's
 * named parameters with a push and pop of saved values, a camera-control action whose mask picks
 * what it applies, and a range attribute that clamps its value. Where a test uses a shared
 * instance, it either removes what it subscribed in a finally block or sets the fields it depends
 * on before each check.
 */
using System.Collections.Generic;
using Client;
using Metadata;
using Unique;
using Unique.Cameras;
using UnityEngine;
using Xunit;

namespace Tests.Framework
{
	/// <summary>
	/// Game events reach their listeners through GameEventManager; the camera rig follows and
	/// zooms on its target through its own states.
	/// </summary>
	public class FrameworkTests
	{
		[Fact]
		public void OneshotEventReachesListenersInSubscribeOrderOnce()
		{
			var log = new List<string>();
			GameEventSource.EventHandlerDelegate first = a => log.Add("first " + (GameEvents)a.eventType);
			GameEventSource.EventHandlerDelegate second = a => log.Add("second " + (GameEvents)a.eventType);
			var oneshot = new GameEventOneshot();
			// first is subscribed on the manager itself and second on the oneshot source, and
			// firing the oneshot reaches both, the manager's listener first.
			GameEventManager.Instance.SubscribeEvent(GameEvents.HostPlayerShock, first);
			oneshot.SubscribeEvent(GameEvents.HostPlayerShock, second);
			try
			{
				oneshot.FireEventOneshot(GameEvents.HostPlayerShock);
				// The second oneshot fire adds nothing: the log still holds exactly two entries
				// afterwards.
				oneshot.FireEventOneshot(GameEvents.HostPlayerShock);
				Assert.Equal(new[] { "first HostPlayerShock", "second HostPlayerShock" }, log);

				oneshot.UnsubscribeEvent(GameEvents.HostPlayerShock, second);
				// With second unsubscribed, a plain FireEvent still reaches first, so the log
				// grows to three with first's entry last.
				oneshot.FireEvent(GameEvents.HostPlayerShock);
				Assert.Equal(3, log.Count);
				Assert.Equal("first HostPlayerShock", log[2]);
			}
			finally
			{
				// The manager is shared by every test, so first is removed even when an assertion
				// above fails.
				GameEventManager.Instance.UnsubscribeEvent(GameEvents.HostPlayerShock, first);
			}
		}

		[Fact]
		public void CameraFollowsTargetAndZoomsThere()
		{
			var camera = new SmartCamera();
			camera.FollowDistance = 5f;
			camera.FollowRelativeTargetPosition = true;
			var target = new TransformObject();
			target.SetPosition(new Vector3(1f, 0f, 0f));

			camera.FollowTarget = target;
			camera.Tick(0.1f);
			Assert.Equal(FSMStateType.Follow, camera.CameraStateType);
			// FollowDistance 5 puts the camera 5 units behind the target on z: target (1,0,0)
			// gives (1,0,-5), and moving the target to x 3 moves the camera with it.
			Assert.Equal(new Vector3(1f, 0f, -5f), camera.GetPosition());

			target.SetPosition(new Vector3(3f, 0f, 0f));
			camera.Tick(0.1f);
			Assert.Equal(new Vector3(3f, 0f, -5f), camera.GetPosition());

			camera.Zoom(new ZoomPose { FollowDistance = 1f, FollowRelativeRotation = Quaternion.identity }, 1f);
			Assert.Equal(FSMStateType.Zoom, camera.CameraStateType);
			// The asserts show z at -3 after two 0.5 s ticks, halfway from -5 to the zoom distance
			// of 1, and at -1 after two more.
			camera.Tick(0.5f);
			camera.Tick(0.5f);
			Assert.Equal(-3f, camera.GetPosition().z, 3);
			camera.Tick(0.5f);
			camera.Tick(0.5f);
			Assert.Equal(-1f, camera.GetPosition().z, 3);

			// Leaving the zoom returns to Follow, and one tick puts z back at minus
			// FollowDistance, -5.
			camera.ZoomExit();
			camera.Tick(0.1f);
			Assert.Equal(FSMStateType.Follow, camera.CameraStateType);
			Assert.Equal(-5f, camera.GetPosition().z, 3);
		}

		[Fact]
		public void ScreenEffectParamsAreSetByNameAndRestored()
		{
			var manager = new ScreenEffectManager();
			manager.EnableEffect("RadialBlur", true);
			manager.EnableEffect("ScreenFade", true);
			Assert.True(manager.IsEffectEnabled("RadialBlur"));
			// EnableEffect(true) leaves RadialBlur enabled but ScreenFade not, as these two
			// asserts check.
			Assert.False(manager.IsEffectEnabled("ScreenFade"));

			manager.PushEffectParams("RadialBlur");
			Assert.True(manager.SetEffectParam("RadialBlur", "range", 0.5f));
			// SetEffectParam returns false for a parameter the effect does not have (intensity)
			// and true for range.
			Assert.False(manager.SetEffectParam("RadialBlur", "intensity", 1f));
			float range;
			Assert.True(manager.GetEffectParam<float>("RadialBlur", "range", out range));
			Assert.Equal(0.5f, range);
			// Popping restores the values saved by the push, so range reads 0 again.
			manager.PopEffectParams("RadialBlur");
			manager.GetEffectParam<float>("RadialBlur", "range", out range);
			Assert.Equal(0f, range);
		}

		[Fact]
		public void CameraActionSetsFollowDistanceOnlyWhenItsMaskHasThatBit()
		{
			new GamePlayerManager().Init();
			SmartCamera camera = SmartCamera.Instance;
			camera.FollowRelativeTargetPosition = true;
			camera.FollowRelativeTargetRotation = false;
			// Position and fov leave the distance as it was; position and follow distance set it.
			foreach (var (mask, distance) in new[] { (ControlCameraMask.CtrlPosition | ControlCameraMask.CtrlFov, 5f), (ControlCameraMask.CtrlPosition | ControlCameraMask.CtrlFollowDistance, 9f) })
			{
				// The distance is reset to 5 before each case so that the second case's 9 can only
				// come from the action.
				camera.FollowDistance = 5f;
				var action = new ControlCamera();
				ProductBase<ActionDescriptor>.ApplyDescriptor(action, new ControlCameraDescriptor
				{
					mask = (int)mask, destMode = CameraLookMode.FollowTarget, duration = 1f, followDistance = 9f, fov = 60f
				});
				action.Start();
				// Half of the 1 s duration is enough for the distance to change when the mask has
				// CtrlFollowDistance; with CtrlPosition and CtrlFov alone it stays 5.
				action.Tick(0.5f);
				Assert.Equal(distance, camera.FollowDistance);
			}
		}

		[Fact]
		public void RangeValueStaysWithinItsBounds()
		{
			// With bounds 0 and 100 the 150 reads as 100; lowering MaxBasic to 40 pulls the value
			// down to 40, and -5 is raised to the minimum 0.
			var hp = new RangeAttributeVariable(0f, 100f, 150f);
			Assert.Equal(100f, hp.Value);
			hp.MaxBasic = 40f;
			Assert.Equal(40f, hp.Value);
			hp.Value = -5f;
			Assert.Equal(0f, hp.Value);
		}
	}
}
