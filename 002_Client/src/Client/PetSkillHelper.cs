/*
 * Reads the skill group a pet has at a given star from its PetStarTemplate, using the star as a
 * 0-based index into stars. Returns null when the template is missing or the star is past the end
 * of the list.
 */
using System;
using Client.Stock;
using Metadata;

namespace Client
{
    public class PetSkillHelper
    {
        public static PetSkillGroup GetPetSkillGroup(int petId, int star)
        {
            PetStarTemplate petStarTemplate = MetadataManager.Instance.GetTemplate<PetStarTemplate>(petId);
            if(null == petStarTemplate)
            {
                return null;
            }
            if(star >= petStarTemplate.stars.Count)
            {
                return null;
            }
            PetStarTemplate.PetStarProperty petStarProperty = petStarTemplate.stars[star];
            return petStarProperty.skillgroup;
        }
    }
}
