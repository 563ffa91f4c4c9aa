/*
 * Defines stage sub-achievement conditions that the client checks while a stage runs. Most classes
 * read their limits from the descriptor's param and param2 in the constructor. SyncCurrent then
 * captures stage state: the host player, the stage data, or the group's living monsters. Where a
 * class tracks events, Subscribe registers a handler that updates a counter, and IsCompleted
 * compares that counter or the stage play time against the limit. SyncCurrent has to run before
 * events are handled or IsCompleted is read, because the handlers and getters use the fields it
 * sets.
 */
using System.Collections.Generic;
using Client.Achievement;
using Client.Stages;
using Client.Character;
using Unique.Stages;
using Metadata;
using Client.GameEvent;

namespace Client.Achievement
{
    //怪物组数*数量内杀死全怪物.
    public class MonsterGroupDeadLessAchievement : ClientSubAchievement
    {                     
        /// <summary>
        /// Group id passed to the stage template lookup, taken from descriptor.param.
        /// </summary>
        private readonly int _groupID;
        /// <summary>
        /// Threshold that IsCompleted compares against _current, taken from descriptor.param2.
        /// </summary>
        private readonly int _count;
        /// <summary>
        /// Number of group monsters counted as dead: those already dead at sync, plus each target
        /// removed later by a death event.
        /// </summary>
        private int _current;
        /// <summary>
        /// Ids of group monsters that were still alive at sync. Each id is removed on its first
        /// death event, so repeated events for one id count only once.
        /// </summary>
        protected HashSet<int> _targets;
        public MonsterGroupDeadLessAchievement(Unique.Achievement.StageSubAchievementDescriptor descriptor)
        {
            // descriptor.param == groupid;
            // descriptor.param2 == count;
            _targets = new HashSet<int>();
            _groupID = descriptor.param;
            _count = descriptor.param2;
        }

        /// <summary>
        /// Fills the target set with the unit ids that the current stage template lists for the
        /// group that are still alive, and counts the ones already dead. Being a HashSet, an id
        /// listed twice is held once.
        /// </summary>
        public override void SyncCurrent()
        {
            List<StageUnitMetadata> metaDatas = new List<StageUnitMetadata>();
            HashSet<int> dead = new HashSet<int>();
            StageManager.Instance.CurrentStage.template.GetStageUnitMetadataList(_groupID, ref metaDatas);
            for(int i=0; i<metaDatas.Count; i++)
            {
                if (GameStageUnitManager.Instance.IsDeadMonster(metaDatas[i].id))
                    dead.Add(metaDatas[i].id);
                else
                    _targets.Add(metaDatas[i].id);
            }
            _current = dead.Count;
        }


        public override void Subscribe()
        {
            //当怪物死亡时，计数器累加
            
            _SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
        }

        private void _OnMonsterDead(GameEventArgs e)
        {
            MonsterDeadEvent data = e as MonsterDeadEvent;
            // Remove returns true only when the id was still a target. Deaths outside the group,
            // or repeated events for an id already counted, leave _current unchanged.
            if(_targets.Remove(data.MonsterID))
            {
                _current++;
            }
        }

        public override bool IsCompleted
        {
            // True while fewer than _count group deaths are recorded. For example, with _count 3,
            // two deaths give true and a third gives false.
            get { return  _current < _count; }
        }

        public override string ToString()
        {
            return string.Format("ClientSubAchievement {0} | Complete {1} | GroupID={2} | Current={3} | _count={4}", GetType().Name, IsCompleted, _groupID, _current, _count);
        }
    }
    

    //没有成就，立即完成
    //这个是给测试用的..
    public class NoneAchievement : ClientSubAchievement
    {
        /// <summary>
        /// The descriptor is not read, and the class adds no state or overrides to
        /// ClientSubAchievement.
        /// </summary>
        public NoneAchievement(Unique.Achievement.StageSubAchievementDescriptor descriptor)
        {
            
        }
        
    }

    //通关不受伤.
    public class ReceiveDamageCountLessAchievement : ClientSubAchievement
    {                   
      
        /// <summary>
        /// Number of unblocked hits on the host since SyncCurrent reset it to zero.
        /// </summary>
        private int _current;
        private int _total;
        /// <summary>
        /// Set in SyncCurrent. The handler reads its ID, so SyncCurrent must run before any
        /// HpChanged event is handled.
        /// </summary>
        private HostPlayer _host;

        public ReceiveDamageCountLessAchievement(Unique.Achievement.StageSubAchievementDescriptor descriptor)
        {
            _total = descriptor.param;
        }

        public override void SyncCurrent()
        {
            _current = 0;
            _host = PlayerManager.Instance.GetHostPlayer();
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.HpChanged, _OnHandler);
        }

        private void _OnHandler(GameEventArgs args)
        {
            // Each non-blocked damage event on the host adds one, whatever its amount. Blocked
            // hits and changes to other units are ignored.
            HpChangedEvent data = args as HpChangedEvent;

            //所有非格挡的伤害。
            if(data.IsDamage && data.ReceiverID == _host.ID && data.Block == false)
            {
                _current++;
            }
        }        
      
       
        public override bool IsCompleted
        {
            // Stays true while the hit count is below the limit. With _total 1, a single unblocked
            // hit makes it false.
            get { return  _current < _total;; }
        }


        public override int Current
        {
            get
            {
                return _current;
            }
        }
        
        public override int Total
        {
            get
            {
                return _total;
            }
        }

        public override string ToString()
        {
            return string.Format("ClientSubAchievement {0} | Complete {1} | Current={2} | Total={3}", GetType().Name, IsCompleted, _current, _total);
        }
    }


    //不损失x生命值通关
    public class ReceiveDamageValueLessAchievement : ClientSubAchievement
    {
      
        /// <summary>
        /// Running total of damage taken by the host since SyncCurrent reset it.
        /// </summary>
        private float _current;
        private float _total;
        /// <summary>
        /// Set in SyncCurrent; the handler compares ReceiverID against its ID.
        /// </summary>
        private HostPlayer _host;

        public ReceiveDamageValueLessAchievement(Unique.Achievement.StageSubAchievementDescriptor descriptor)
        {
            _total = descriptor.param;
        }

        public override void SyncCurrent()
        {
            _current = 0;
            _host = PlayerManager.Instance.GetHostPlayer();
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.HpChanged, _OnHandler);
        }

        private void _OnHandler(GameEventArgs args)
        {
            HpChangedEvent data = args as HpChangedEvent;

            // Only events flagged as damage on the host add their amount; a damage event's Value
            // is the negative HP change. Healing or other HpChanged events leave the sum unchanged.
            if(data.IsDamage && data.ReceiverID == _host.ID)
            {
                _current -= data.Value;
            }
        }


        public override bool IsCompleted
        {
            // Example: with _total 100, hits with Value -30 and -20 give _current 50, so the
            // result is true. One more hit of -50 brings it to 100, which is false because the
            // test is strict.
            get { return  _current < _total;}
        }


        public override string ToString()
        {
            return string.Format("ClientSubAchievement {0} | Complete {1} | Current={2} | Total={3}", GetType().Name, IsCompleted, _current, _total);
        }

    }


    //被技能X受击次数不超过Y
    public class ReceiveSkillCountLessAchievement : ClientSubAchievement
    {
        private int _current;
        private int _total;

        /// <summary>
        /// Only damage events whose SkillID equals this value are counted. It comes from
        /// descriptor.param, while the limit comes from param2.
        /// </summary>
        private int _skillID;
        private HostPlayer _host;

        public ReceiveSkillCountLessAchievement(Unique.Achievement.StageSubAchievementDescriptor descriptor)
        {
            _skillID = descriptor.param;
            _total = descriptor.param2;
        }

        public override void SyncCurrent()
        {
            _current = 0;
            _host = PlayerManager.Instance.GetHostPlayer();
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.HpChanged, _OnHandler);
        }

        private void _OnHandler(GameEventArgs args)
        {
            HpChangedEvent data = args as HpChangedEvent;

            // Block is not checked here, so blocked hits from the skill count as well, unlike the
            // plain hit counter.
            if(data.IsDamage && data.ReceiverID == _host.ID && data.SkillID == _skillID)
            {
                _current++;
            }
        }        
      
        public override bool IsCompleted
        {
            // True while the skill has hit the host fewer than _total times.
            get { return  _current < _total;; }
        }


        public override int Current
        {
            get
            {
                return _current;
            }
        }
        
        public override int Total
        {
            get
            {
                return _total;
            }
        }

        public override string ToString()
        {
            return string.Format("ClientSubAchievement {0} | Complete {1} | Current={2} | Total={3} | SkillID={4}", GetType().Name, IsCompleted, _current, _total, _skillID);
        }
    }


    //被X技能伤害不超过Y
    public class ReceiveSkillDamageLessAchievement : ClientSubAchievement
    {
      
        private float _current;
        private float _total;
        /// <summary>
        /// Skill whose damage is summed, taken from descriptor.param; the damage limit comes from
        /// param2.
        /// </summary>
        private int _skillID;
        private HostPlayer _host;

        public ReceiveSkillDamageLessAchievement(Unique.Achievement.StageSubAchievementDescriptor descriptor)
        {
            _skillID = descriptor.param;
            _total = descriptor.param2;
        }

        public override void SyncCurrent()
        {
            _current = 0;
            _host = PlayerManager.Instance.GetHostPlayer();
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.HpChanged, _OnHandler);
        }

        private void _OnHandler(GameEventArgs args)
        {
            HpChangedEvent data = args as HpChangedEvent;

            // Sums the damage (the negated Value) only for damage from the chosen skill on the host.
            if(data.IsDamage && data.ReceiverID == _host.ID && data.SkillID == _skillID)
            {
                _current -= data.Value;
            }
        }


        public override bool IsCompleted
        {
            // Example: with _total 50, two 20-point hits from the skill give 40, so true; a third
            // hit brings the total to 60, so false.
            get { return  _current < _total;}
        }


        public override string ToString()
        {
            return string.Format("ClientSubAchievement {0} | Complete {1} | Current={2} | Total={3} | SkillID={4}", GetType().Name, IsCompleted, _current, _total, _skillID);
        }

    }

    //在规定时间之上通关 param=时间
    public class TimeExceedAchievement : ClientSubAchievement
    {
        private float _totalTime;
        /// <summary>
        /// Stage data captured by SyncCurrent. IsCompleted reads its PlayTime, so SyncCurrent must
        /// run before IsCompleted is queried.
        /// </summary>
        private StageData _stageData;
        public TimeExceedAchievement(Unique.Achievement.StageSubAchievementDescriptor descriptor)
        {
            _totalTime = descriptor.param;
        }

        public override void SyncCurrent()
        {           
            _stageData = GameStageManager.Instance.CurrentStageData;
        }

        public override bool IsCompleted
        {
            // The comparison is strict, so a play time exactly equal to the limit does not
            // complete.
            get { return  _stageData.PlayTime > _totalTime; }
        }

        public override string ToString()
        {
            // The logged Complete and Current use Unity's Time.time rather than the stage PlayTime
            // that IsCompleted reads.
            return string.Format("ClientSubAchievement {0} | Complete {1} | Current={2} | Total={3}", GetType().Name, UnityEngine.Time.time > _totalTime, UnityEngine.Time.time, _totalTime);
        }
    }

    //在规定时间内通关 param=时间
    public class TimeLessAchievement : ClientSubAchievement
    {        
        private float _totalTime;
        /// <summary>
        /// Set by SyncCurrent; IsCompleted reads PlayTime from it.
        /// </summary>
        private StageData _stageData;
        public TimeLessAchievement(Unique.Achievement.StageSubAchievementDescriptor descriptor)
        {
            _totalTime = descriptor.param;
        }

        public override void SyncCurrent()
        {           
            _stageData = GameStageManager.Instance.CurrentStageData;
        }

        public override bool IsCompleted
        {
            // The comparison is strict. With a limit of 120, a PlayTime of 119.5 completes, while
            // exactly 120 does not.
            get { return  _stageData.PlayTime < _totalTime; }
        }


        public override string ToString()
        {
            // The log uses Time.time and a greater-than test, so the printed Complete is not the
            // value IsCompleted returns.
            return string.Format("ClientSubAchievement {0} | Complete {1} | Current={2} | Total={3}", GetType().Name, UnityEngine.Time.time > _totalTime, UnityEngine.Time.time, _totalTime);
        }
    }
}
