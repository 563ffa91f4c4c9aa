/*
 * Counts kills of monsters built from one NPC template, given by param, and is met when the count
 * reaches param2. Counting starts from the descriptor's history value. SyncCurrent adds the
 * monsters of that template already recorded as dead, and each matching MonsterDead event adds one
 * more.
 */
using Unique.Achievement;

namespace Client.Achievement
{
    public class KillMonsterTemplateIDAchievement : ClientSubAchievement
    {
        #region Fields

        private readonly int _npcTemplateID;
        private readonly int _total;
        private int _current;

        #endregion
        
        #region Methods

        public KillMonsterTemplateIDAchievement(StageSubAchievementDescriptor descriptor) : base()
        {
            _npcTemplateID = descriptor.param;
            // history sets the starting value, so progress recorded earlier carries into this
            // count.
            _current = descriptor.history;
            _total = descriptor.param2;
        }

        public override void SyncCurrent()
        {
            // 同步当前的击杀状态
            int[] deads = GameStageUnitManager.Instance.GetDeadMonster(_npcTemplateID);
            
            if (null != deads)
            {
                // Adds to whatever _current already holds. Example: history 2 plus 3 recorded
                // deaths gives 5, and with param2 of 10 five more matching kills are needed.
                _current += deads.Length;
            }
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
        }

        private void _OnMonsterDead(GameEventArgs e)
        {
            var evt = e as Client.GameEvent.MonsterDeadEvent;
            // 根据NPC TemplateID
            if (evt.NPCTemplateID == _npcTemplateID)
            {
                // Matching is by template, so any monster of that template counts, not one
                // particular stage unit.
                _current++;
            }
        }

        /// <summary>
        /// A target of zero or less is met right away.
        /// </summary>
        public override bool IsCompleted => _current >= _total;

        public override int Total => _total;

        public override int Current => _current;

        public override string ToString()
        {
            return
                $"type:{GetType().Name},completed:{IsCompleted},npc_template_id:{_npcTemplateID},current:{_current},total:{_total}";
        }
        
        #endregion
    }
}
