/*
 * Spawns the units of one group from the stage, either all at once or spread over time. _OnStart
 * passes the difficulty gate and picks the first config whose group is not removed. It then either
 * spawns the whole group immediately or builds a list of delays paired with units, sorted by
 * delay. _Tick adds elapsed time, spawns every unit whose delay has passed using a binary
 * upper-bound search from where the last tick stopped, and completes once all are spawned; an
 * interrupt spawns whatever remains.
 */
using System.Collections.Generic;
using System.Text;
using Client.Simulator;
using Client.Stages;
using Metadata;
using UnityEngine;
using Unique.StageUnits;
using Unique.Stages;

namespace Unique
{
    public class SpawnStageUnitByGroup : ActionBase<SpawnStageUnitByGroupDescriptor>
    {
        /// <summary>
        /// Pairs of delay, in the same units as deltaTime, and metadata, sorted ascending by delay;
        /// _Tick relies on that order.
        /// </summary>
        List<KeyValuePair<float, StageUnitMetadata>>    _sequence;
        /// <summary>
        /// Time accumulated over all ticks since the schedule was built.
        /// </summary>
        float                                   _tick;
        /// <summary>
        /// Index of the first entry not yet spawned; every entry before it has been spawned.
        /// </summary>
        int                                     _startIndex;

        public SpawnStageUnitByGroup()
        {
            _sequence                       = new List<KeyValuePair<float, StageUnitMetadata>> ();
        }

        protected override void         _OnStart ()
        {
            bool levelOK                    = (((int)ClientStageManager.Instance.CurrentDifficulty & _descriptor.levelDifficultyMask) != 0);
            if (!levelOK)
            {
                _Complete ();
                return;
            }
            if (_descriptor.configs.Length <= 0)
            {
                _Complete ();
                return;
            }

            StageProxy st                   = _owner as StageProxy;
            SpawnStageUnitByGroupDescriptor.GroupConfig[] validList = _descriptor.configs;
            int randomGroup                 = _RandomGroupIndex (validList);
            // With no usable group, the warning lists every configured group and the current
            // sub-FSM state, and the action ends without spawning.
            if (randomGroup == -1)
            {
                StringBuilder sb                = new StringBuilder();
                for (int i = 0; i < _descriptor.configs.Length; ++i)
                {
                    sb.Append(_descriptor.configs[i].group);
                    sb.Append(',');
                }
                Console.Warning.WriteLine(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(992308), sb.ToString(), _context.subFSM.CurrentState.ToString ());
                _Complete ();
                return;
            }

            // 当period决定的。都是0。那就直接做生成了。不要走下面try，那样浪费帧数且数值不稳定
            if (Mathf.Approximately (_descriptor.configs[randomGroup].period.value, 0)
             && Mathf.Approximately (_descriptor.configs[randomGroup].period.randomValue, 0))
            {
                _SpawnStageUnitByGroup (_descriptor.configs[randomGroup].group);
                _Complete ();
            }
            else
            {
                // The timed path takes its unit list from the StageProxy, while the immediate path
                // reads the stage template's group list.
                List<StageUnitMetadata> list    = st.GetStageUnitListByGroup (_descriptor.configs[randomGroup].group);

                _sequence.Capacity              = validList.Length;
                RandomSingle period             = _descriptor.configs[randomGroup].period;
                for (int i = 0; i < list.Count; ++i)
                {
                    // Each unit gets its own delay drawn from the period, and sorting afterwards
                    // puts them in spawn order; for example, draws 1.2, 0.4 and 0.9 become 0.4,
                    // 0.9 and 1.2.
                    float interval              = period.GetValue ();
                    _sequence.Add (new KeyValuePair<float, StageUnitMetadata> (interval, list[i]));
                }

                _sequence.Sort (delegate (KeyValuePair<float, StageUnitMetadata> x, KeyValuePair<float, StageUnitMetadata> y)
                {
                    return (x.Key.CompareTo (y.Key));
                });
            }
        }

        /// <summary>
        /// Returns the index of the first config whose group the simulator has not removed, or -1
        /// if every group is removed. Virtual so a subclass can choose differently.
        /// </summary>
        protected virtual int           _RandomGroupIndex (SpawnStageUnitByGroupDescriptor.GroupConfig[] list)
        {
            for (int i = 0; i < list.Length; ++i)
            {
                if (!SimulatorImpl.IsRemovedGroup (list[i].group))
                    return i;
            }
            return -1;
        }

        protected override void         _Tick (float deltaTime)
        {
            base._Tick (deltaTime);

            _tick                           += deltaTime;
            // Entries whose delay is at or below the total elapsed time are due. The search starts
            // at _startIndex, so each entry spawns only once. An empty list completes on the first
            // tick.
            int upperBound                  = _UpperBound (_sequence, _startIndex, _sequence.Count, _tick);
            for (int i = _startIndex; i < upperBound; ++i)
            {
                _SpawnStageUnit (_sequence[i].Value);
            }
            _startIndex                     = upperBound;

            if (_startIndex >= _sequence.Count)
            {
                _Complete ();
            }
        }

        /// <summary>
        /// Interrupting does not drop pending spawns: every unspawned entry is spawned at once, so
        /// the group ends up fully spawned either way.
        /// </summary>
        protected override void         _OnInterrupt ()
        {
            if (_startIndex < _sequence.Count)
            {
                for (int i = _startIndex; i < _sequence.Count; ++i)
                {
                    _SpawnStageUnit (_sequence[i].Value);
                }
            }
        }

        /// <summary>
        /// upper_bound，第一个大于time的位置
        /// </summary>
        int                 _UpperBound (List<KeyValuePair<float, StageUnitMetadata>> list, int first, int last, float time)
        {
            // Binary search over [first, last) in a list sorted by Key. For example, keys 0.5,
            // 1.0, 1.0 and 2.0 with time 1.0 check index 2 (1.0, due), then index 3 (2.0, not
            // due), and return 3.
            int count                       = last - first;
            while (count > 0)
            {
                int step                        = count / 2;
                int mid                         = first + step;
                if (time >= list[mid].Key)
                {
                    // Keeps the half after mid, since mid itself is due.
                    first = mid = mid + 1;
                    count -= step + 1;
                }
                else
                {
                    count = step;
                }
            }
            return first;
        }

        void                _SpawnStageUnitByGroup (int group)
        {
            StageProxy st                   = _owner as StageProxy;
            List<StageUnitMetadata> list    = st.Stage.template.GetStageUnitMetadataList (group);
            for (int i = 0; i < list.Count; ++i)
            {
                StageUnitMetadata sut       = list[i];
                _SpawnStageUnit (sut);
            }
        }

        void                _SpawnStageUnit (StageUnitMetadata sut)
        {
            StageProxy st                   = _owner as StageProxy;

            if (AI_TopFSM.DebugMode)
                AI_TopFSM.Log (string.Format(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(992404), sut.group, sut.type, sut.id, st.Stage.template.id), st.ObjectData);

            // Each spawn goes through the StageProxy with the descriptor's repeatSpawn setting and
            // is then handed to the subclass hook.
            StageUnit unit                  = st.SpawnStageUnit (sut, _descriptor.repeatSpawn);
            _OnSpawnStageUnit (unit);
        }

        protected virtual void          _OnSpawnStageUnit (StageUnit stageUnit)
        {
        }

        protected override void         _PrepareRecycle ()
        {
            // Clears the schedule and progress so a recycled instance starts with nothing pending.
            _sequence.Clear ();
            _tick                           = 0;
            _startIndex                     = 0;
        }
    }
}
