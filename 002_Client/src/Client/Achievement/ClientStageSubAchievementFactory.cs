/*
 * Maps each numeric sub-achievement type code to a function that builds the matching client-side
 * tracker from a stage descriptor. The table is the inherited _methods, filled once in the static
 * constructor. Constructing the factory publishes it as the inherited Instance.
 */
namespace Client.Achievement
{
    public class ClientStageSubAchievementFactory : Unique.Achievement.StageSubAchievementFactory
    {
        #region Static Constructor
        
        /// <summary>
        /// A static constructor runs once, before the first instance is created or any static
        /// member is used, so every entry is in place before any factory is built.
        /// </summary>
        static ClientStageSubAchievementFactory()
        {
            // Codes 0 and 5 both build a NoneAchievement, so both use the same tracker.
            _methods.Add(0, desc => new NoneAchievement(desc));
            _methods.Add(1, desc => new KillMonsterTemplateIDAchievement(desc));
            _methods.Add(4, desc => new KillMonsterIDAchievement(desc));
            _methods.Add(2, desc => new EnterAreaAchievement(desc));
            _methods.Add(3, desc => new ReceiveDamageCountLessAchievement(desc));
            _methods.Add(7, desc => new ReceiveDamageValueLessAchievement(desc));
            _methods.Add(5, desc => new NoneAchievement(desc));
            _methods.Add(6, desc => new CompleteStageGradeAchievement(desc));
            _methods.Add(9, desc => new TimeLessAchievement(desc));
            _methods.Add(8, desc => new TimeExceedAchievement(desc));
            // Code 10 is met when the host player dies during the stage.
            _methods.Add(10, desc => new HostPlayerDeadAchievement(desc));
            _methods.Add(11, desc=> new ReceiveSkillCountLessAchievement(desc));
            _methods.Add(12, desc => new ReceiveSkillDamageLessAchievement(desc));
            _methods.Add(13, desc => new DrinkPotionCountLessAchievement(desc));
            // Code 14 passes the descriptor's param on as the suffix of the named counter it
            // watches.
            _methods.Add(14, desc => new AIAchievement(desc));
            _methods.Add(15, desc => new MonsterGroupAliveLessAchievement(desc));
            _methods.Add(16, desc => new MonsterGroupDeadLessAchievement(desc));
			_methods.Add(17, desc => new HostPlayerShockCountLessAchievement(desc));
			_methods.Add(18, desc => new EncounterPlayerAchievement(desc));
        }

        #endregion

        #region Constructor
        
        /// <summary>
        /// Each new instance overwrites the inherited Instance, so the factory built last is the
        /// one reached through it.
        /// </summary>
        public ClientStageSubAchievementFactory()
        {
            Instance = this;
        }

        #endregion
    }
}
