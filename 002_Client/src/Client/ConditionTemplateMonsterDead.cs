/*
 * Becomes true once a set number of monsters with one template ID have died. Building loads the
 * count from the descriptor and subscribes to MonsterDead, each matching death decrements the
 * counter, and recycling zeroes it and unsubscribes, so build and recycle must come in pairs.
 */
using Unique;
using Client;
using Client.GameEvent;
using Metadata;

namespace Client
{
    /// <summary>
    /// 指定monster全部死亡
    /// </summary>
    public class ConditionTemplateMonsterDead: Condition<TemplateMonsterDeadDescriptor>
    {
        private int _leftMonsterCount;
        public ConditionTemplateMonsterDead()
        {

        }
        
        protected override bool _CalculateImpl()
        {
            // Uses <= so deaths past the target still count as met. For example, a count of 2
            // after three matching deaths gives -1, which is still true, and a count of 0 is met
            // before any death.
            return _leftMonsterCount <= 0 ? true : false;
        }

        protected override void _OnBuildCompleted()
        {
            _leftMonsterCount = _descriptor.count;
            GameEventManager.Instance.SubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
        }

        private void _OnMonsterDead(GameEventArgs args)
        {
            Client.GameEvent.MonsterDeadEvent e = args as Client.GameEvent.MonsterDeadEvent;

            if (e.NPCTemplateID == _descriptor.monsterTemplateID)
            {
                _leftMonsterCount--;
            }
        }

        public override void OnPreRecycle()
        {
            _leftMonsterCount = 0;
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.MonsterDead, _OnMonsterDead);
            base.OnPreRecycle();
        }

    }
}
