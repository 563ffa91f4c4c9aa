/*
 * Is met once the one stage unit whose ID is the descriptor's param has died. SyncCurrent asks
 * GameStageUnitManager whether the unit is already dead. After that, MonsterDead events whose
 * MonsterID matches the unit set the flag.
 */
using Unique.Achievement;

namespace Client.Achievement
{
    public class KillMonsterIDAchievement : ClientSubAchievement
    {
        #region Fields
        
        // StageUnit的模板ID
        private readonly int _stageUnitID;
        private bool _dead;
        
        #endregion

        #region Methods
        
        public KillMonsterIDAchievement(StageSubAchievementDescriptor descriptor) : base()
        {
            _stageUnitID = descriptor.param;
        }

        public override void SyncCurrent()
        {
            // Querying here catches a death that happened before the handler was subscribed.
            _dead = GameStageUnitManager.Instance.IsDeadMonster(_stageUnitID);
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
        }

        private void _OnMonsterDead(GameEventArgs e)
        {
            var evt = e as Client.GameEvent.MonsterDeadEvent;
            // 根据stage unit id
            if (evt.MonsterID == _stageUnitID)
            {
                // Once set, the flag stays true until the next SyncCurrent queries the manager
                // again.
                _dead = true;
            }
        }

        public override bool IsCompleted => _dead;
        
        public override string ToString()
        {
            return
                $"type:{GetType().Name},completed:{IsCompleted},stageUnitID:{_stageUnitID},dead:{_dead}";
        }
        
        #endregion
    }
}
