/*
 * Is met when the grade of the completed stage is at least the target grade taken from the
 * descriptor's param. The current grade is read from GameStageManager each time the
 * stage-completed event fires.
 */
using Metadata;
using Unique.Achievement;

namespace Client.Achievement
{
    public class CompleteStageGradeAchievement : ClientSubAchievement
    {
        #region Fields
        
        private LevelGradeType _grade;
        private LevelGradeType _currentGrade;

        #endregion
        
        #region Methods

        public CompleteStageGradeAchievement(StageSubAchievementDescriptor descriptor) : base()
        {
            // The numeric param is cast straight to the enum. The comparison in IsCompleted
            // therefore relies on the underlying numeric order of LevelGradeType.
            _grade = (LevelGradeType) descriptor.param;
        }

        public override void SyncCurrent()
        {
        }

        public override void Subscribe()
        {
            _SubscribeEvent(GameEvents.StageCompletedChanged, _OnHandler);
        }

        private void _OnHandler(GameEventArgs args)
        {
            // Until this event fires, _currentGrade keeps the enum's zero value.
            _currentGrade = GameStageManager.Instance.CurrentStageData.Grade;
        }

        /// <summary>
        /// Example: with a target of the grade whose value is 2, a stored grade of 3 gives
        /// completed and a grade of 1 does not.
        /// </summary>
        public override bool IsCompleted => _currentGrade >= _grade;

        public override string ToString()
        {
            return
                $"type:{GetType().Name}, completed:{IsCompleted}, current grade:{_currentGrade}, target grade:{_grade}";
        }
        
        #endregion
    }
}
