/*
 * Holds one global stage countdown: Initialize sets the time and remembers it for Replay, Tick
 * counts down while Running, and PostCommand pauses, resumes, restarts or adjusts it.
 */
using Metadata;


using UnityEngine;

using Client.StageUnits;

namespace Client.Stages
{
	public static class StageCountdownTimer
	{
		public enum Command
		{
			Play,
			Pause,
			Replay,
			SetTo,
			Increase,
			Start,
			Stop
		}

		public static void Initialize(float time)
		{
			TimeLeft = _lastTimeLimit = time;
			Running = true;
		}

        public static void Clear()
        {
            // -1 marks that no countdown is active: Tick skips negative values and Expired stays
            // false.
            TimeLeft = _lastTimeLimit = -1.0f;
        }

		public static void Tick(float deltaTime)
		{
			if (Running && TimeLeft >= 0.0f)
			{
				// Clamped at zero so Expired can become true, e.g. 0.3 left with a 0.5 step gives
				// 0.
				TimeLeft = Mathf.Max(0.0f, TimeLeft - deltaTime);
			}
		}

		public static bool Expired
		{
			get
			{
				return TimeLeft == 0.0f;
			}
		}

		public static float TimeLeft
		{
			get;
			private set;
		}

		public static bool Running
		{
			get;
			private set;
		}

		static StageCountdownTimer()
		{
			Running = true;
		}

		private static float _lastTimeLimit;

		public static void PostCommand(Command command, float parameter)
		{
			switch (command)
			{
			case Command.Pause:
			case Command.Stop:
				Running = false;
				break;
			case Command.Play:
			case Command.Start:
				Running = true;
				break;
			case Command.Replay:
				TimeLeft = _lastTimeLimit;
				Running = true;
				break;
			case Command.SetTo:
				// SetTo and Increase change the time without clamping and leave Running as it is.
				TimeLeft = parameter;
				break;
			case Command.Increase:
				TimeLeft += parameter;
				break;
			}
		}
	}
}
