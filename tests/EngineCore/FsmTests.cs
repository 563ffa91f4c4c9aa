/*
 * Checks the order of Enter, Tick, Exit and _OnStateChanged calls by having every hook append a
 * line to one shared list. The machine's Content and each state's Content are that same list.
 * Machine builds its first state through EnterStateConstructor and logs each change. Step picks
 * its successor from endOnTick, next and onEvent, and the tests then compare the log with the
 * expected order.
 */
using System.Collections.Generic;
using Client.GameFSM;
using Unique.FSM;
using Xunit;

namespace Tests.EngineCore
{
	/// <summary>
	/// The order in which the state machine enters, ticks and leaves states: the game FSM logs
	/// and times states between Exit and Enter, the character FSM recycles the state it left in
	/// _OnStateChanged.
	/// </summary>
	public class FsmTests
	{
		sealed class Machine : FiniteStateMachine<List<string>>
		{
			public Machine(List<string> log) : base(log)
			{
				// Reset builds its first state through this delegate, so each Reset yields a new
				// A, as NullStateEndsMachineAndResetRestarts checks with NotSame.
				EnterStateConstructor = () => new Step(Content, "A");
			}

			protected override void _OnStateChanged(State currentState, State lastState)
			{
				Content.Add("changed " + Name(currentState) + "<-" + Name(lastState));
			}
		}

		sealed class Step : FiniteStateMachine<List<string>>.State
		{
			public Step(List<string> log, string name) : base(log) { _name = name; }

			public FiniteStateMachine<List<string>>.State next;
			public FiniteStateMachine<List<string>>.State onEvent;
			public bool endOnTick;
			readonly string _name;

			protected override void _OnEnter(Event e, FiniteStateMachine<List<string>>.State lastState)
			{
				Content.Add("enter " + _name + " from " + Name(lastState) + " by " + (e == null ? "tick" : ((FSMEventType)e.ID).ToString()));
			}

			protected override void _OnExit(Event e, FiniteStateMachine<List<string>>.State nextState)
			{
				Content.Add("exit " + _name + " to " + Name(nextState));
			}

			protected override FiniteStateMachine<List<string>>.State _DoTick(float deltaTime)
			{
				Content.Add("tick " + _name + " " + Timer.Current);
				// This reads as endOnTick ? null : (next ?? this). Returning null ends the
				// machine, a set next switches to it, and returning this stays put.
				return endOnTick ? null : next ?? this;
			}

			protected override FiniteStateMachine<List<string>>.State _DoEvent(Event e)
			{
				// Returning this means the event changes nothing, and Input then answers false, as
				// at the first SwitchToMainCityEvent below.
				return onEvent ?? this;
			}

			public override string ToString() { return _name; }
		}

		static string Name(object state) { return state == null ? "none" : state.ToString(); }

		[Fact]
		public void EntersTicksAndLeavesInOrder()
		{
			var log = new List<string>();
			var fsm = new Machine(log);
			fsm.Reset();
			var a = (Step)fsm.CurrentState;
			Assert.Equal(new[] { "enter A from none by tick", "changed A<-none" }, log);

			log.Clear();
			// The state's timer has advanced before _DoTick logs it: 0.5 on this tick, then 0.5 +
			// 0.25 = 0.75 on the next, both logged before A exits.
			Assert.True(fsm.Tick(0.5f));
			var b = new Step(log, "B");
			a.next = b;
			Assert.True(fsm.Tick(0.25f));
			Assert.Same(b, fsm.CurrentState);
			Assert.Equal(new[] { "tick A 0.5", "tick A 0.75", "exit A to B", "enter B from A by tick", "changed B<-A" }, log);

			log.Clear();
			Assert.False(fsm.Input(new SwitchToMainCityEvent()));
			var c = new Step(log, "C");
			b.onEvent = c;
			Assert.True(fsm.Input(new SwitchToMainCityEvent()));
			Assert.Equal(new[] { "exit B to C", "enter C from B by SwitchToMainCity", "changed C<-B" }, log);
			// The state that was just entered starts with its timer at zero.
			Assert.Equal(0f, c.Timer.Current);
		}

		[Fact]
		public void NullStateEndsMachineAndResetRestarts()
		{
			var log = new List<string>();
			var fsm = new Machine(log);
			fsm.Reset();
			var a = (Step)fsm.CurrentState;
			a.endOnTick = true;
			log.Clear();

			// A null successor makes Tick return false, Exit runs with "none" as its target, and
			// the machine is finished.
			Assert.False(fsm.Tick(0.1f));
			Assert.True(fsm.Finited);
			Assert.Null(fsm.CurrentState);
			Assert.Equal(new[] { "tick A 0.1", "exit A to none", "changed none<-A" }, log);
			// A finished machine has no state to handle input, so Input answers false.
			Assert.False(fsm.Input(new SwitchToMainCityEvent()));

			fsm.Reset();
			Assert.False(fsm.Finited);
			Assert.NotSame(a, fsm.CurrentState);
		}
	}
}
