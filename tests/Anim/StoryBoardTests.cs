/*
 * Tests that a cut-scene template built from metadata plays through AnimController and StoryBoard
 * to its end. Recorder stands in for the animation API and the resource factory: it logs every
 * call and returns preset or default answers. BuildTemplate makes a template with one
 * global-control unit that carries a 2D-sound event. _RecordingApi installs a factory on the
 * process-wide AnimManager.Instance and must run before AnimController.Play. Each test then steps
 * PlayerLoop in 0.05 s frames and checks the states passed through and the calls recorded.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Anim;
using Metadata;
using UnityEngine;
using Xunit;

namespace Tests.Anim
{
	/// <summary>
	/// Stands where the client's TLAnimAPI and TLAnimResourceFactory would: records each call and
	/// answers with the type's default, or with what the test sets in Answers.
	/// </summary>
	public class Recorder : DispatchProxy
	{
		/// <summary>
		/// Method names in call order; for Play2DSound the second argument is appended after ":",
		/// so playing the "intro" sound is logged as "Play2DSound:intro".
		/// </summary>
		public readonly List<string> Calls = new List<string>();
		public readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

		protected override object Invoke(MethodInfo method, object[] args)
		{
			Calls.Add(method.Name + (method.Name == "Play2DSound" ? ":" + args[1] : ""));
			object answer;
			// Answers are keyed by method name alone, so a property getter is matched by its
			// accessor name, such as "get_API".
			if (Answers.TryGetValue(method.Name, out answer))
			{
				return answer;
			}
			Type type = method.ReturnType;
			// Value types get their default (false, 0) and void or reference types get null, so an
			// unanswered bool method returns false; this is why _RecordingApi sets CanPlayAnim to
			// true.
			return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
		}
	}

	public class StoryBoardTests
	{
		/// <summary>
		/// With absentSlot the units array starts with a null entry ahead of the real unit, so
		/// conversion and playback meet an empty slot.
		/// </summary>
		static AnimTemplate BuildTemplate(bool absentSlot = false)
		{
			// The sound fires at 0.2 s, inside the template's 0.5 s span.
			var sound = new TimelineGlobalControlEventMetadata
			{
				evt = (int)AnimGlobalControlEventType.GlobalControlEventPlay2DSound,
				time = 0.2f,
				param = new PlaySoundParamMetadata { id = 7, sound = "intro" }
			};
			var unit = new AnimUnitMetadata
			{
				type = (int)AnimUnitType.AnimUnitGlobalControl,
				guid = "g1",
				key = "global",
				events = new TimelineEventMetadataMetadata[] { sound }
			};
			var metadata = new AnimTemplateMetadata { name = "intro", time_span = 0.5f, pause_fight = false };
			metadata.id = 4001;
			metadata.units = absentSlot ? new[] { null, unit } : new[] { unit };
			return metadata.ConvertToAnimData();
		}

		// The cut-scene manager gets a factory whose API records each call and lets anims play.
		static Recorder _RecordingApi()
		{
			// The proxy both implements IAnimAPI and derives from Recorder, so it is cast through
			// object to reach its Calls and Answers.
			Recorder api = (Recorder)(object)DispatchProxy.Create<IAnimAPI, Recorder>();
			api.Answers["CanPlayAnim"] = true;
			Recorder factory = (Recorder)(object)DispatchProxy.Create<IAnimResourceFactory, Recorder>();
			// The factory's API getter returns the api recorder, so calls made through the
			// factory's API land in api.Calls.
			factory.Answers["get_API"] = api;
			AnimManager.Instance.SetFactory((IAnimResourceFactory)(object)factory);
			return api;
		}

		[Fact]
		public void StoryBoardFromMetadataStepsThroughItsStates()
		{
			using (PlayerLoop.Isolate())
			{
				Recorder api = _RecordingApi();

				bool finished = false;
				AnimController controller = AnimController.Play(BuildTemplate(), null, () => finished = true);
				StoryBoard board = controller.Context.storyBoard;
				var states = new List<StoryBoardStateEnum> { board.State };
				// 30 frames of 0.05 s cover 1.5 s, three times the 0.5 s span; the loop stops as
				// soon as the finish callback has run.
				for (int frame = 0; frame < 30 && !finished; frame++)
				{
					PlayerLoop.Step(0.05f);
					// Only changes are added, so the list holds each state once per entry, in
					// order; a state entered twice would appear twice.
					if (states[states.Count - 1] != board.State)
					{
						states.Add(board.State);
					}
				}

				Assert.Equal(new[] { StoryBoardStateEnum.Init, StoryBoardStateEnum.ImmediateLoad, StoryBoardStateEnum.ReadyToPlay,
					StoryBoardStateEnum.Playing, StoryBoardStateEnum.Finished }, states);
				Assert.True(finished);
				Assert.True(controller.Finished);
				// Passes only if exactly one recorded call equals "Play2DSound:intro".
				Assert.Single(api.Calls, "Play2DSound:intro");
				// Find returns the first call starting with "Screen", so the push must come before
				// any other screen-effect call.
				Assert.Equal("ScreenEffectPushAll", api.Calls.Find(c => c.StartsWith("Screen")));
				// The last three calls must come in exactly this order.
				Assert.Equal(new[] { "AnimFinish", "ShowIrrelevantUI", "ScreenEffectPopAll" }, api.Calls.GetRange(api.Calls.Count - 3, 3));
			}
		}

		[Fact]
		public void TemplateWithAnAbsentUnitSlotPlaysToItsEnd()
		{
			using (PlayerLoop.Isolate())
			{
				Recorder api = _RecordingApi();

				bool finished = false;
				// The return value is not kept here; only the finish callback and the recorded
				// sound are checked.
				AnimController.Play(BuildTemplate(true), null, () => finished = true);
				for (int frame = 0; frame < 30 && !finished; frame++)
				{
					PlayerLoop.Step(0.05f);
				}

				Assert.True(finished);
				Assert.Single(api.Calls, "Play2DSound:intro");
			}
		}
	}
}
