/*
 * Replays a player's synced actions on the client. Position and interaction updates become goal
 * nodes in a first-in-first-out list, and Tick turns the head node into a ticker and runs one
 * ticker at a time until it reports done. Skill casts go into a separate queue. That queue is
 * drained only when the player raises a CastSkill event whose skill matches its head. The
 * constructor subscribes to that event, so Destroy has to be called to unsubscribe.
 */
using System.Collections.Generic;
using Client.StageUnits;
using Metadata;
using Unique;
using Unique.AIEngine.Planners;
using UnityEngine;

namespace Client.BattleSync
{
    public class CyberActionTicker
    {
        private PlayerUnit _player;                         // 测试数据只有玩家在玩动作
        private List<ActionNode> _goals;                    // 目标列表
        /// <summary>
        /// Null between actions; Tick takes the next goal from _goals only while this is null.
        /// </summary>
        private ActionNodeTicker _currentAction = null;     // 当初正在做的动作
        private Queue<SkillOP> _incomingSkills;             // 将要释放的技能列表，收到CastSkill消息时从头部删除

        private bool _running = true;

        public CyberActionTicker(PlayerUnit player)
        {
            // _player需要向其注册事件，以便知道技能放结束（需要等待技能结束，否则可能导致表现的播放和数据不一致，主要是打断式技能）
            _player = player;
            _goals = new List<ActionNode>();
            _incomingSkills = new Queue<SkillOP>();
            _player.eventSource.SubscribeEvent(ClientEventType.CastSkill, _OnCastSkill);
        }

        public void Destroy()
        {
            _player.eventSource.UnsubscribeEvent(ClientEventType.CastSkill, _OnCastSkill);
            _player = null;
        }

        // 每帧从ActionNode列表获取一个Node来运行（当前动作为空，且列表Count大于0）
        // 如果Node（目标）不合法，则该Node会被忽略
        public void Tick(float deltaTime)
        {
            // Pops goals until one yields a ticker. A goal whose ticker cannot be built (null from
            // _CreateAction) is dropped, so one unresolvable goal does not stall the queue.
            while (_currentAction == null && _goals.Count > 0)
            {
                _currentAction = _CreateAction(_goals[0]);
                _goals.RemoveAt(0);

                if (null != _currentAction)
                {
                    break;
                }
            }

            // A newly created ticker is ticked in the same frame. A finished ticker is only
            // cleared here, so the next goal is taken on the following Tick, leaving one frame
            // between actions.
            if (null != _currentAction && !_currentAction.IsDone)
            {
                _currentAction.Tick(deltaTime);
            }
            else
            {
                _currentAction = null;
            }
        }

        public void AddPositionAction(SyncPosition data)
        {
            // Position updates coalesce. With goals [interaction, move to A], a sync to B rewrites
            // A to B instead of adding a node, and a move that is already running is retargeted in
            // place.
            PositionGoal g = _GetFirstPositionAction();
            g.destination = data.playerPosition;
        }

        public void AddInteractiveAction(SyncInteractive data)
        {
            int objectType = 0;
            int objectID = 0;
            // objectType and objectID are filled by reference from the character ID. A target that
            // is a dead monster is not queued at all.
            ClientStageUnitManager.GetObjectDataByCharacterID(data.interactableCharacterID, ref objectType, ref objectID);

            if (!GameStageUnitManager.Instance.IsDeadMonster(objectID))
            {
                StageUnitGoal g = new StageUnitGoal();
                g.target = new ObjectData();
                g.target.objectType = objectType;
                g.target.id = objectID;

                _goals.Add(g);
            }
        }

        public void AddCastSkillAction(SkillOP data)
        {
            _incomingSkills.Enqueue(data);
        }

        private void _OnCastSkill(System.EventArgs args)
        {
            EditableEventArgs earg = args as EditableEventArgs;
            CastSkillEventValue value = SmallObjectCachedFactory.Instance.Create<CastSkillEventValue>();
            // When the queue is empty, PeekSkillOP returns a fresh SkillOP, so the check runs
            // against that default id.
            value.skillID = this.PeekSkillOP().id;
            // Only a cast matching the head of the queue removes it; any other cast leaves the
            // queue unchanged.
            if (earg.CheckExpect(value))
            {
                this.PopSkillOP();
            }
            // The pooled value goes back to the factory whether or not it matched.
            SmallObjectCachedFactory.Instance.Recycle(value);
        }

        public SkillOP PeekSkillOP()
        {
            if (_incomingSkills.Count > 0)
            {
                return _incomingSkills.Peek();
            }
            // An empty queue yields a new SkillOP instead of throwing; PopSkillOP behaves the same
            // way.
            return new SkillOP();
        }

        public SkillOP PopSkillOP()
        {
            if (_incomingSkills.Count > 0)
            {
                return _incomingSkills.Dequeue();
            }
            return new SkillOP();
        }

        public bool IsRunning()
        {
            // Returns true only when no goal is pending and no action is in progress.
            return (_goals.Count == 0) && (_currentAction == null);
        }

        private PositionGoal _GetFirstPositionAction()
        {
            PositionGoal result = null;

            // Finds the first queued PositionGoal in list order.
            for (int i = 0; i < _goals.Count; i++)
            {
                result = _goals[i] as PositionGoal;
                if (null != result)
                {
                    return result;
                }
            }

            // If no PositionGoal is queued, the goal of the running PositionGoalTicker is reused.
            // That ticker reads the destination every frame, so changing the destination redirects
            // it.
            if (null == result && _currentAction != null)
            {
                PositionGoalTicker ticker = _currentAction as PositionGoalTicker;
                if (ticker != null)
                {
                    return ticker._goal;
                }
            }

            // Otherwise a new goal is appended, and the caller sets its destination afterwards.
            result = new PositionGoal();
            _goals.Add(result);
            return result;
        }

        private ActionNodeTicker _CreateAction(ActionNode goal)
        {
            ActionNodeTicker ticker = null;
            // A PositionGoal gets its own ticker. Every other node goes through
            // StageUnitGoalTickerCreator, which returns null for an unresolved or unsupported
            // target.
            if (goal is PositionGoal)
            {
                ticker = new PositionGoalTicker(_player, goal, _player.autoFight);
            }
            else
            {
                ticker = StageUnitGoalTickerCreator.Create(_player, goal, _player.autoFight);
            }
            return ticker;
        }
    }
}
