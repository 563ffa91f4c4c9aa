/*
 * Drives the stage achievement manager with a test sub-achievement type. A factory registered
 * under code 1001 builds Goal objects whose completion starts from each descriptor's history value
 * and which the test can then flip. A Manager subclass exposes activation. The test activates two
 * stages, checks the counts before completion, completes both, and then checks that the results
 * stay as they were at completion.
 */
using Unique.Achievement;
using Xunit;

namespace Tests.StageUnits
{
    public class StageAchievementTests
    {
        /// <summary>
        /// A sub-achievement whose completion a test sets; subscribed while the achievement runs.
        /// </summary>
        class Goal : SubAchievement
        {
            /// <summary>
            /// Holds the most recently constructed Goal, so the test can reach a goal that the
            /// manager built from a descriptor.
            /// </summary>
            public static Goal Last;
            public bool Done;
            public bool Subscribed;

            public Goal(StageSubAchievementDescriptor d)
            {
                // A positive history value starts the goal as completed; zero leaves it open.
                Done = d.history > 0;
                Last = this;
            }

            public override void SyncCurrent() { }
            public override void Subscribe() { Subscribed = true; }
            public override void Unsubscribe() { Subscribed = false; }
            public override bool IsCompleted { get { return Done; } }
        }

        class GoalFactory : StageSubAchievementFactory
        {
            public GoalFactory()
            {
                // Type codes well above the client's (0..18), so the client's table still loads.
                _methods[1001] = d => new Goal(d);
                Instance = this;
            }
        }

        class Manager : StageAchievementManager
        {
            public Manager() { Instance = this; }
            /// <summary>
            /// Exposes the base class's activation so the test can start an achievement from a
            /// descriptor.
            /// </summary>
            public StageAchievement Activate(StageAchievementDescriptor d) { return _ActiveAchievement(d); }
        }

        static StageAchievementDescriptor Data(int id, bool requireVictory, params int[] history)
        {
            var subs = new StageSubAchievementDescriptor[history.Length];
            for (int i = 0; i < subs.Length; ++i)
            {
                // Index 2 gets type 999, which the factory does not register, so a third history
                // entry yields no Goal and is left out of the totals.
                subs[i] = new StageSubAchievementDescriptor(i, i == 2 ? 999 : 1001, 0, 1, history[i]);
            }
            return new StageAchievementDescriptor(id, 0, "", false, requireVictory, false, true, true, subs);
        }

        [Fact]
        public void CompletedStageCountsItsAchievementsFromTheStageData()
        {
            new GoalFactory();
            var manager = new Manager();
            // Two goals: one already met, one not; a third of an unknown type is left out.
            manager.Activate(Data(7, true, 1, 0, 1));
            // Read before the next activation, which builds another Goal and overwrites Last. With
            // histories 1, 0, 1 the last Goal built is the open second one, because the third has
            // type 999.
            Goal open = Goal.Last;
            manager.Activate(Data(8, false, 0));

            // One of the two counted goals starts done, so current is 1 of a total of 2.
            Assert.Equal(1f, manager.GetCurrent(7));
            Assert.Equal(2f, manager.GetTotal(7));
            Assert.False(manager.IsCompleted(7));

            open.Done = true;
            manager.OnStageCompleteUpdateAchievements(7);
            manager.OnStageCompleteUpdateAchievements(8);
            open.Done = false; // after the stage ends its result no longer changes
            // Completing the stage has unsubscribed its goals.
            Assert.False(open.Subscribed);

            // Stage 7 was made with requireVictory true and passes only when asked with true.
            // Stage 8's single goal had history 0 when it completed.
            Assert.True(manager.IsCompletedWithVictory(7, true));
            Assert.False(manager.IsCompletedWithVictory(7, false));
            Assert.False(manager.IsCompletedWithVictory(8, true));
            Assert.Equal(2, manager.WarningState(8));
            // An id that was never activated reports a total of 0.
            Assert.Equal(0f, manager.GetTotal(9));
            manager.ClearAllAchievementTasks();
            Assert.False(manager.IsActive(7));
        }
    }
}
