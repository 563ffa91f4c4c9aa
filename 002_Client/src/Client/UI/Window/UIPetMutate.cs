/*
 * Fills the mutation panel for one pet: whether it may mutate, the star at which it next mutates,
 * and two skill rows comparing before and after. Refresh asks PetMutateHelper for quality
 * eligibility and the next mutate star, and three setters each act on those two values. One setter
 * shows a status2 message when no mutation applies, one shows a star sprite when a next star
 * exists, and one fills the skill rows only when both allow it. Rows are held in parallel arrays
 * indexed 0 and 1.
 */
using Unique.UIEngine;
using UnityEngine;
using Unique;
using Metadata;
using Client.Stock;

namespace Client.UI.Window
{
    public class UIPetMutate
    {
        private Transform _transform;

        /// <summary>
        /// status1 holds the mutant star and the skill rows; status2 holds the message shown when
        /// no mutation applies.
        /// </summary>
        private Transform _status1;
        private Transform _status2;

        private Transform _mutantStarTransform;
        private UISprite _mutantStarSprite;

        /// <summary>
        /// Parallel arrays of length 2: index i is one skill row under status1 with its current
        /// skill name, mutated skill name and description.
        /// </summary>
        private Transform[] _contents;
        private UILabel[] _skillNames;
        private UILabel[] _mutantSkillNames;
        private UILabel[] _mutantSkillContents;

        private UILabel _description;

        public UIPetMutate(Transform transform)
        {
            _contents = new Transform[2];
            _skillNames = new UILabel[2];
            _mutantSkillNames = new UILabel[2];
            _mutantSkillContents = new UILabel[2];

            _transform = transform;

            Transform status = _transform.DeepFindEx("status");
            _status1 = status.DeepFindEx("status1");
            _mutantStarTransform = _status1.DeepFindEx("MutantStar");
            _mutantStarSprite = UITools.InitSprite("StarImage", _mutantStarTransform, true);
            _contents[0] = _status1.DeepFindEx("Content1");
            _skillNames[0] = UITools.InitLabel("Skill", _contents[0], true, true, string.Empty);
            _mutantSkillNames[0] = UITools.InitLabel("MutantSkill", _contents[0], true, true, string.Empty);
            _mutantSkillContents[0] = UITools.InitLabel("status", _contents[0], true, true, string.Empty);
            _contents[1] = _status1.DeepFindEx("Content2");
            _skillNames[1] = UITools.InitLabel("Skill", _contents[1], true, true, string.Empty);
            _mutantSkillNames[1] = UITools.InitLabel("MutantSkill", _contents[1], true, true, string.Empty);
            _mutantSkillContents[1] = UITools.InitLabel("status", _contents[1], true, true, string.Empty);

            _status2 = status.DeepFindEx("status2");
            // The status2 message label is found under the same "MutantSkill" name used in the
            // rows, but searched from status2.
            _description = UITools.InitLabel("MutantSkill", _status2, true, false);
        }

        /// <summary>
        /// Any nextMutateStar of 0 or less is treated as having no further mutation. Example: an
        /// ineligible pet shows skill_cant_mutate with the star and both rows hidden. An eligible
        /// pet with next star 0 shows skill_wont_mutate instead.
        /// </summary>
        public void Refresh(int petId, int petStar)
        {
            bool petMatchMutateQuality = PetMutateHelper.PetMatchMutateQuality(petId);
            int nextMutateStar = PetMutateHelper.GetPetNextMutateStar(petStar);
            _SetStarDescription(petMatchMutateQuality, nextMutateStar);
            _SetMutateStar(nextMutateStar);
            _SetSkillGroups(petId, petStar, nextMutateStar, petMatchMutateQuality);
        }

        /// <summary>
        /// The message panel is shown in both "no mutation" cases and hidden, with empty text, only
        /// when the pet is eligible and has a next star.
        /// </summary>
        private void _SetStarDescription(bool petMatchMutateQuality, int nextMutateStar)
        {
            UIPetLocaleConfig config = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();

            if (!petMatchMutateQuality)
            {
                _description.SetTextEx(config.skill_cant_mutate);
                _status2.SetActiveEx(true);
            }
            else
            {
                if (nextMutateStar <= 0)
                {
                    _description.SetTextEx(config.skill_wont_mutate);
                    _status2.SetActiveEx(true);
                }
                else
                {
                    _description.SetTextEx(string.Empty);
                    _status2.SetActiveEx(false);
                }
            }
        }

        /// <summary>
        /// The star sprite is chosen by the next mutate star, not the current one.
        /// </summary>
        private void _SetMutateStar(int nextMutateStar)
        {
            if (nextMutateStar > 0)
            {
                string nextMutateStarSpriteName = UIPetUtility.GetPetStarSpriteName(nextMutateStar);
                _mutantStarSprite.SetSpriteNameEx(nextMutateStarSpriteName);
                _mutantStarTransform.SetActiveEx(true);
            }
            else
            {
                _mutantStarTransform.SetActiveEx(false);
            }
        }

        /// <summary>
        /// Groups are looked up for the current star and the next mutate star, so each row compares
        /// the same slot index across both groups.
        /// </summary>
        private void _SetSkillGroups(int petId, int petStar, int nextMutateStar, bool petMatchMutateQuality)
        {
            if (petMatchMutateQuality && nextMutateStar > 0)
            {
                PetSkillGroup skillGroup = PetSkillHelper.GetPetSkillGroup(petId, petStar);
                PetSkillGroup mutateGroup = PetSkillHelper.GetPetSkillGroup(petId, nextMutateStar);
                _SetOneSkillGroup(0, skillGroup, mutateGroup);
                _SetOneSkillGroup(1, skillGroup, mutateGroup);
            }
            else
            {
                // Both rows are hidden whenever the pet is ineligible or has no next star.
                for (int i = 0; i < _contents.Length; ++i)
                {
                    _contents[i].SetActiveEx(false);
                }
            }
        }

        /// <summary>
        /// The row is written and shown only when both groups, both skill ids (above 0) and both
        /// display templates exist. Otherwise it is left untouched, including whatever visibility
        /// it had before.
        /// </summary>
        private void _SetOneSkillGroup(int index, PetSkillGroup skillGroup, PetSkillGroup mutateGroup)
        {
            if (skillGroup != null && mutateGroup != null)
            {
                int skillId = PetSkillGroupHelp.GetPetSkillId(skillGroup, index);
                int nextSkillId = PetSkillGroupHelp.GetPetSkillId(mutateGroup, index);

                if (skillId > 0 && nextSkillId > 0)
                {
                    SkillDisplayTemplate template = SkillDisplayTemplate.GetSkillDisplayTemplate(skillId);
                    SkillDisplayTemplate mutateTemplate = SkillDisplayTemplate.GetSkillDisplayTemplate(nextSkillId);

                    if (template != null && mutateTemplate != null)
                    {
                        int level = PetSkillGroupHelp.GetPetSkillLevel(skillGroup, index);
                        int nextLevel = PetSkillGroupHelp.GetPetSkillLevel(mutateGroup, index);
                        string content = string.Empty;
                        // Row 0 describes the change from the current skill and level to the
                        // mutated skill and level. Row 1 describes only the mutated skill at its
                        // new level.
                        if (index == 0)
                        {
                            content = SkillDisplayTools.GetSkillDescription(skillId, level, nextSkillId, nextLevel);
                        }
                        else if (index == 1)
                        {
                            content = SkillDisplayTemplate.GetSkillDescription(nextSkillId, nextLevel);
                        }

                        _skillNames[index].SetTextEx(template.name);
                        _mutantSkillNames[index].SetTextEx(mutateTemplate.name);
                        _mutantSkillContents[index].SetTextEx(content);
                        _contents[index].SetActiveEx(true);
                    }
                }
            }
        }
    }
}
