/*
 * Counts how many times the host player enters a stage area and is met once that count reaches a
 * target. SyncCurrent fetches the host player and builds the area shape from the stage template's
 * area unit. Tick is called every frame and checks the player's world position against that shape.
 * It counts only the move from outside to inside, so standing in the area counts once.
 */
using Client.Character;
using Metadata;
using UnityEngine;
using Unique.Achievement;
using Unique.Stages;

namespace Client.Achievement
{
    public class EnterAreaAchievement : ClientSubAchievement, ITickableSubAchievement
    {
        #region Fields
        
        // 当前完成数量
        private int _current;
        
        private int _total;
        
        // 目标区域单元的模板ID
        private int _areaUnitID;
        
        private Unique.MathUtility.IShape _area;
        
        private HostPlayer _host;

        /// <summary>
        /// True while the player is outside the area, or has not been seen inside it since leaving,
        /// so the next time the player is found inside counts as an entry.
        /// </summary>
        private bool _waitEnter;
        
        #endregion

        #region Methods
        
        public EnterAreaAchievement(StageSubAchievementDescriptor descriptor) : base()
        {
            // 默认是等待角色进入
            _waitEnter = true;
            // param is the area unit's ID and param2 is the number of entries needed.
            _areaUnitID = descriptor.param;
            _total = descriptor.param2;
        }

        public override void SyncCurrent()
        {
            _current = 0;
            // 同步更新主角信息
            _host = PlayerManager.Instance.GetHostPlayer();

            // 初始化区域
            var unit = StageManager.Instance.CurrentStage.template.GetStageUnitMetadata(StageUnitMetadataType.AreaUnit, _areaUnitID) as AreaUnitMetadata;

            // If the unit is missing or is not an AreaUnitMetadata, _area stays unset and Tick
            // does nothing.
            if (null != unit)
            {
                _area = unit.CreateShape();
            }
        }

        public void Tick(float deltaTime)
        {
            if (null != _area)
            {
                // _area is only set by SyncCurrent, which also sets _host, so the player reference
                // is filled whenever this point is reached.
                Vector3 point = _host.GetPosition(Space.World);
                bool isInside = Unique.MathUtility.PointInRegion(ref point, _area);
                if (isInside)
                {
                    if (_waitEnter)
                    {
                        // 进入区域
                        _waitEnter = false;
                        // Example: with a target of 2, entering counts 1, leaving re-arms the
                        // flag, and entering again counts 2, which completes the goal.
                        _current++;
                    }
                }
                else if (!_waitEnter)
                {
                    // 离开区域，等待再次进入
                    _waitEnter = true;
                }
            }
        }
        
        /// <summary>
        /// A target of zero or less is met right away.
        /// </summary>
        public override bool IsCompleted => _current >= _total;
        
        public override int Current => _current;

        public override int Total => _total;
        
        public override string ToString()
        {
            return
                $"type:{GetType().Name},completed:{IsCompleted},areaUnitID:{_areaUnitID},current:{_current},total:{_total}";
        }
        
        #endregion
    }
}
