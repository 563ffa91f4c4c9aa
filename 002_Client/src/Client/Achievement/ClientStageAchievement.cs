/*
 * Client-side versions of the shared stage achievement classes. ClientStageAchievementManager
 * turns an achievement template id into a descriptor with one sub-descriptor per template data
 * entry, activates it through the base manager, and supplies ClientStageAchievement as the type
 * the base creates.
 */
using Unique;
using Unique.Collections;
using Unique.StageUnits;
using Unique.Achievement;
using Metadata;

namespace Client.Achievement
{
    public class ClientStageAchievement : StageAchievement
    {
        public ClientStageAchievement(StageAchievementDescriptor descriptor)
            : base(descriptor)
        {
        }
    }

    public class ClientStageAchievementManager : StageAchievementManager
    {
        public ClientStageAchievementManager()
            :base()
        {
            new ClientStageSubAchievementFactory();
        }

        /// <summary>
        /// Returns the achievement the base manager already holds for this id; otherwise builds a
        /// descriptor from the template and activates it, or returns null when no template has that
        /// id.
        /// </summary>
        protected StageAchievement _ActiveAchievement(int achievementTemplateID)
        {
            StageAchievement achievement = _GetAchievement(achievementTemplateID);
            if (achievement == null)
            {
                StageAchievementTemplate template = MetadataManager.Instance.GetTemplate<StageAchievementTemplate>(achievementTemplateID);
                if (template != null)
                {
                    StageSubAchievementDescriptor[] subDescriptors = new StageSubAchievementDescriptor[template.Length];
                    for(int i = 0; i < subDescriptors.Length; ++i)
                    {
                        StageAchievementTemplate.AchievementData data = template.datas[i];
                        // Each sub-descriptor copies the id, type, param and total of its data
                        // entry, with the last argument always 0.
                        subDescriptors[i] = new StageSubAchievementDescriptor(data.id,data.type,data.param,data.total,0);
                    }

                    StageAchievementDescriptor descriptor = new StageAchievementDescriptor(template.id, template.usage, template.expression,template.finishState,template.requireVictory,template.warningAtSuccess,template.warningAtFail,template.isShowProgress,subDescriptors);
                    achievement = _ActiveAchievement(descriptor);
                }
                else
                {
                    achievement = null;
                }
            }
            return achievement;
        }

        protected override StageAchievement _CreateStageAchievement(StageAchievementDescriptor descriptor)
        {
            return new ClientStageAchievement(descriptor);
        }

        /// <summary>
        /// Uses an as-cast, so it yields null when the base singleton is not a
        /// GameStageAchievementManager.
        /// </summary>
        static new public GameStageAchievementManager Instance {get{return StageAchievementManager.Instance as GameStageAchievementManager;}}
    }
}
