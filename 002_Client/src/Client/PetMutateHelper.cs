/*
 * Answers two mutation questions from PetCfg thresholds: the next star at which a pet mutates,
 * given its current star count, and whether a pet's template quality qualifies it for mutation.
 */
using Metadata;
using Client.UI.Window;

namespace Client
{
    public class PetMutateHelper
    {
        public static int GetPetNextMutateStar(int petStar)
        {
            // Returns the first threshold above petStar. A pet at or past PetMutateStar2 gets 0.
            int mutateStar = 0;
            if (petStar < PetCfg.PetMutateStar1)
            {
                mutateStar = PetCfg.PetMutateStar1;
            }
            else if (petStar < PetCfg.PetMutateStar2)
            {
                mutateStar = PetCfg.PetMutateStar2;
            }
            return mutateStar;
        }

        public static bool PetMatchMutateQuality(int petId)
        {
            // 品质配置配表
            PetTemplate petTemplate = MetadataManager.Instance.GetTemplate<PetTemplate>(petId);
            // A missing template counts as not qualifying.
            if (null != petTemplate)
            {
                int petQuality = petTemplate.quality;
                if (petQuality >= PetCfg.PetMutateQuality)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
