namespace Unique.Achievement
{
    /// <summary>
    /// What a stage achievement is made of, as its template gives it: its id, whether it needs a
    /// won stage, when it warns, whether its progress is shown, and its sub-achievements.
    /// </summary>
    public class StageAchievementDescriptor
    {
        public readonly int achievementID;
        public readonly bool requireVictory;
        public readonly bool warningAtSuccess;
        public readonly bool warningAtFail;
        public readonly bool isShowProgress;
        public readonly StageSubAchievementDescriptor[] subAchievements;

        /// <summary>
        /// usage, expression and finishState are the template's too; no rule here reads them.
        /// </summary>
        public StageAchievementDescriptor(int achievementID, int usage, string expression, bool finishState, bool requireVictory,
            bool warningAtSuccess, bool warningAtFail, bool isShowProgress, StageSubAchievementDescriptor[] subAchievements)
        {
            this.achievementID = achievementID;
            this.requireVictory = requireVictory;
            this.warningAtSuccess = warningAtSuccess;
            this.warningAtFail = warningAtFail;
            this.isShowProgress = isShowProgress;
            this.subAchievements = subAchievements;
        }
    }
}
