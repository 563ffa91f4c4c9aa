/*
 * Times named states with a static list of name and start-time pairs, matched by string equality.
 * Starting a name stamps Time.time and logs zero; it reuses the name's entry if one exists, so
 * each name keeps one pending entry. Ending a name logs the seconds since that stamp under the
 * timer tag and removes the entry.
 */
using System.Collections.Generic;
using UnityEngine;
using Lua;

namespace Client
{
    [Wrappable]
    public class TestinStateTimeCounter
    {
        static List<StateStartTime> StateStartTimeList = new List<StateStartTime>(2);

        public static void Start(string stateName)
        {
           
        }
        public static void End(string stateName)
        {
            
        }

        //计时器：

        private static void _CounterStart(string stateName)
        {
            StateStartTime state = null;
            for (int i = 0; i < StateStartTimeList.Count; i++)
            {
                if (StateStartTimeList[i].StateName == stateName)
                {
                    // Starting a state that is already running restarts its clock instead of
                    // adding a second entry.
                    StateStartTimeList[i].StartTime = Time.time;
                    state = StateStartTimeList[i];
                    break;
                }
            }

            if (state == null)
            {
                state = new StateStartTime();
                state.StateName = stateName;
                state.StartTime = Time.time;
                StateStartTimeList.Add(state);
            }
            _Print(state.StateName, 0);
        }

        private static void _CounterEnd(string stateName)
        {
            float lastTime = 0;
            StateStartTime state = null;
            for (int i = 0; i < StateStartTimeList.Count; i++)
            {
                if (StateStartTimeList[i].StateName == stateName)
                {
                    // Example: started at 12.50 and ended at 15.25 logs 2.75.
                    lastTime = Time.time - StateStartTimeList[i].StartTime;
                    state = StateStartTimeList[i];
                    break;
                }
            }

            // Ending a name with no pending start logs nothing.
            if (state != null)
            {
                _Print(state.StateName, lastTime);
                StateStartTimeList.Remove(state);
            }
        }

        private static void _Print(string stateName,float lastTime)
        {
            TestinUtil.AndroidLogInfoWithTag(TestinID.Times, stateName, lastTime.ToString("f2"));
        }
    }

    public class StateStartTime
    {
        public string StateName;
        /// <summary>
        /// Time.time in seconds at the last start for this name.
        /// </summary>
        public float StartTime;

        public StateStartTime()
        {
            StateName = string.Empty;
        }
    }

}
