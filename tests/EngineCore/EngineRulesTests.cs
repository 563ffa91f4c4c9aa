/*
 * Checks engine rules one at a time: whether a point falls in a rotated cube, sector or ground
 * rectangle; timed moves and parenting on TransformObject; parsing of the resource mapping table;
 * coroutines that wait on yieldables or get killed; saturating counters; and event sources and
 * listeners. Tests that step frames run inside PlayerLoop.Isolate, call UniqueMain Init before and
 * Dispose after, and step with WebTests._RunFrames. The shared "EngineCore.Frames" collection
 * keeps them from running alongside the web tests.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Unique;
using Unique.Web;
using UnityEngine;
using Xunit;

namespace Tests.EngineCore
{
	/// <summary>
	/// Rules the engine's jobs rest on: region tests, moving objects, the mapping table, counters.
	/// </summary>
	[Collection("EngineCore.Frames")]
	public class EngineRulesTests
	{
		[Fact]
		public void RegionsFollowOrientation()
		{
			// With dir right, the 4 of halfSize lies along x. The point (13,0,0.5) is 3 ahead of
			// the center and falls inside, while (10.5,0,3) is 3 out sideways against a half width
			// of 1 and falls outside.
			var cube = new Cube { center = new Vector3(10, 0, 0), halfSize = new Vector3(1, 1, 4), dir = Vector3.right };
			var along = new Vector3(13, 0, 0.5f);
			var across = new Vector3(10.5f, 0, 3);
			Assert.True(MathUtility.PointInRegion(ref along, cube));
			Assert.False(MathUtility.PointInRegion(ref across, cube));

			// The sector has radius 5 and faces +y. (1,3) lies ahead and within the radius; (0,-3)
			// is just as near but directly behind, so only the direction rules it out.
			var sector = new Sector2D { center = Vector2.zero, radius = 5, dir = Vector2.up, angle_0_1 = 0.25f };
			var ahead = new Vector2(1, 3);
			var behind = new Vector2(0, -3);
			Assert.True(MathUtility.PointInRegion(ref ahead, sector));
			Assert.False(MathUtility.PointInRegion(ref behind, sector));

			// A 3D point tested against a 2D rectangle is judged on x and z. Here x 0.5 and z
			// 2.5-2=0.5 are both within half size 1, and the height 7 is ignored.
			var onGround = new Vector3(0.5f, 7, 2.5f);
			Assert.True(MathUtility.PointInRegion(ref onGround, new Rectangle2D { center = new Vector2(0, 2), halfSize = new Vector2(1, 1), dir = Vector2.up }));
			// A null region counts as not containing the point, rather than throwing.
			Assert.False(MathUtility.PointInRegion(ref onGround, null));
		}

		[Fact]
		public void TranslateToMovesOverTicks()
		{
			using (UnityEngine.PlayerLoop.Isolate())
			{
				var obj = new TransformObject();
				obj.SetPosition(new Vector3(0, 0, 0));
				// The move covers 10 units over 2 s. A 0.5 s tick is a quarter of that, so x is
				// 2.5, and a 5 s tick overshoots the time but stops at the target 10.
				obj.TranslateTo(new Vector3(10, 0, 0), 2f);
				obj.Tick(0.5f);
				Assert.Equal(2.5f, obj.GetPosition().x, 3);
				obj.Tick(5f);
				Assert.Equal(10f, obj.GetPosition().x, 3);

				var child = new TransformObject();
				obj.AttachChild(child);
				// The child's position is given in the parent's space, so local up on a parent at
				// (10,0,0) is world (10,1,0).
				child.SetPosition(Vector3.up, Space.Self);
				Assert.Equal(new Vector3(10, 1, 0), child.GetPosition());
				obj.Destroy();
				Assert.True(obj.IsDestroyed);
			}
		}

		[Fact]
		public void MappingFileGivesStoredNames()
		{
			var db = new MappingDB();
			// Fields are tab-separated: path, digest, load type, total size, compressed size. The
			// "#" line is skipped. The lua line has empty digest and type, so it keeps its bare
			// name and the default load type. The "bad" line names an unknown type and is dropped,
			// which leaves 2 entries.
			db.AddMappingFile(Encoding.UTF8.GetBytes("# comment\nui/a.u3d\t1f2e\tLong\t100\t40\nlua_diff_bundle_cs\t\t\t7\nbad\tx\tNoSuchType\n"), LoadType.Default);

			MappingInfo ui;
			Assert.True(db.TryGetMappingInfo("ui/a.u3d", out ui));
			Assert.Equal("ui/a.u3d@1f2e", ui.localPathWithDigest);
			Assert.Equal(LoadType.Long, ui.loadType);
			Assert.Equal(40, ui.compressedSize);
			string localPath;
			// The stored name is path@digest, and ExtractLocalPath takes the "@digest" off again.
			Assert.True(PathTools.ExtractLocalPath(ui.localPathWithDigest, out localPath));
			Assert.Equal("ui/a.u3d", localPath);

			MappingInfo lua;
			Assert.True(db.TryGetMappingInfo("lua_diff_bundle_cs", out lua));
			Assert.Equal("lua_diff_bundle_cs", lua.localPathWithDigest);
			Assert.Equal(LoadType.Default, lua.loadType);
			Assert.Equal(7, lua.totalSize);
			Assert.Equal(2, db.GetAllMappingInfos().Count);
		}

		/// <summary>
		/// A coroutine that yields a Gate holds there for as long as isYieldable is false.
		/// </summary>
		sealed class Gate : IIsYieldable
		{
			public bool open;
			public bool isYieldable { get { return open; } }
		}

		static IEnumerator _Steps(List<string> log, Gate gate)
		{
			log.Add("start");
			yield return gate;
			log.Add("after gate");
			yield return _Inner(log);
			log.Add("end");
		}

		static IEnumerator _Inner(List<string> log)
		{
			yield return null;
			log.Add("inner");
		}

		[Fact]
		public void CoroutinesWaitForYieldablesAndCanBeKilled()
		{
			using (UnityEngine.PlayerLoop.Isolate())
			{
				UniqueMain.Instance.Init();
				var log = new List<string>();
				var gate = new Gate();
				CoroutineManager.StartCoroutine(_Steps(log, gate));
				var killedLog = new List<string>();
				var killedGate = new Gate();
				IEnumerator killed = _Steps(killedLog, killedGate);
				CoroutineManager.StartCoroutine(killed);
				// StartCoroutine already ran the first step, so "start" is logged. Killing it
				// nulls the caller's reference, and the coroutine never runs on.
				CoroutineManager.KillCoroutine(ref killed);
				Assert.Null(killed);

				// Three frames with the gate shut leave the log at the first step.
				WebTests._RunFrames(() => false, 3);
				Assert.Equal(new[] { "start" }, log);
				gate.open = true;
				killedGate.open = true;
				// Four entries means the nested _Inner ran to its end before "end", so a yielded
				// IEnumerator is run as a sub-step.
				WebTests._RunFrames(() => log.Count == 4);
				Assert.Equal(new[] { "start", "after gate", "inner", "end" }, log);
				Assert.Equal(new[] { "start" }, killedLog);
				UniqueMain.Instance.Dispose();
			}
		}

		[Fact]
		public void CounterSaturatesAndRedefines()
		{
			// Two increases of 0.6 reach 1.2. The second reports true and Current stops at the
			// maximum 1 rather than 1.2.
			var counter = new Counter(1f);
			Assert.False(counter.Increase(0.6f));
			Assert.True(counter.Increase(0.6f));
			Assert.Equal(1f, counter.Current);
			Assert.Equal(1f, counter.CurrentNormalized);
			// Redefine sets a new maximum of 4 and resets Current to 0.
			counter.Redefine(4f);
			Assert.Equal(0f, counter.Current);
			Assert.True(counter.IsPositiveFinity());
			counter.Infinity();
			// Once set to infinity, no increase completes the counter.
			Assert.False(counter.Increase(100f));
			Assert.False(counter.IsPositiveFinity());
			Assert.True(new Counter(0f).IsZero());
		}

		sealed class Speaker : IEventSource, IEventSourceFinder
		{
			public readonly global::Metadata.ObjectData data = new global::Metadata.ObjectData { id = 7 };
			public EventSource eventSource { get; }
			public Speaker() { eventSource = new EventSource(data, new[] { new BigBit(), new BigBit(), new BigBit(5, 6) }); }
			/// <summary>
			/// The finder hands back this speaker only for its own ObjectData.
			/// </summary>
			public IEventSource GetEventSource(global::Metadata.ObjectData d) { return d.Equals(data) ? this : null; }
		}

		[Fact]
		public void EventSourceHasAClientOnlyWhileAHandlerIsSubscribed()
		{
			// HasClient follows subscription: false before, true while the handler is subscribed,
			// false again once it is removed.
			EventSource source = new Speaker().eventSource;
			EventKey key = new EventKey(EventGroup.ActionGroup, 5);
			EventSource.EventHandlerDelegate handler = args => { };
			Assert.False(source.HasClient());
			source.SubscribeEvent(key, handler);
			Assert.True(source.HasClient());
			source.UnsubscribeEvent(key, handler);
			Assert.False(source.HasClient());
		}

		[Fact]
		public void AnOrListenerWaitsForEveryEventOfTheGroupItListensTo()
		{
			var unit = new Speaker();
			int fired = 0;
			var wanted = new global::Metadata.EventData
			{
				eventSource = unit.data,
				eventTypes = new[]
				{
					new global::Metadata.ExpectEventType { eventGroup = EventGroup.ActionGroup, eventType = 5 },
					new global::Metadata.ExpectEventType { eventGroup = EventGroup.ActionGroup, eventType = 6 }
				}
			};
			// The listener asks for action events 5 and 6 of the same source, combined with Or,
			// and its callback counts firings.
			var listener = new MultiEventListener(new List<global::Metadata.EventData> { wanted }, global::Metadata.EventResultOp.Or, unit,
				() => { fired++; return true; }, null);
			Assert.True(listener.Start());

			// What the unit's event source hands its subscribers when the actions are done.
			var done = new ActionEventArgs();
			// Event 5 alone leaves fired at 0. Only when 6 arrives too does the callback run, so
			// within one group every listed type must occur before the listener fires.
			done.ModifyValue(unit.data, 5);
			listener.OnEventHappened(done);
			Assert.Equal(0, fired);
			done.ModifyValue(unit.data, 6);
			listener.OnEventHappened(done);
			Assert.Equal(1, fired);
		}
	}
}
