/*
 * Wraps a UI group that shows a pet skill's name before and after a change; the labels are found
 * under the given transform, and the whole group is shown or hidden together.
 */
namespace Client.UI.Window
{
    using UnityEngine;

    using Client;
    using Client.Stock;
    using Metadata;
    using Unique;
    using Unique.UIEngine;

    public class UIPetUpSkill
    {
        Transform   _transform;

        UILabel     _oldSkillLabel;
        UILabel     _newSkillLabel;

        public UIPetUpSkill(Transform groupTrans)
        {
            _transform = groupTrans;

            _oldSkillLabel = UITools.InitLabel("uipetupstar/SkillName_1", groupTrans);
            _newSkillLabel = UITools.InitLabel("uipetupstar/SkillName_change", groupTrans);
        }

        /// <summary>
        /// Only the label references are dropped, so SetGroup must not be called after this, while
        /// SetActive still uses the kept transform.
        /// </summary>
        public void Dispose()
        {
            _oldSkillLabel = null;
            _newSkillLabel = null;
        }

        public void SetGroup(string oldSkillName, string newSkillName)
        {
            // A null or empty name clears its label instead of leaving the old text in place.
            if (string.IsNullOrEmpty(oldSkillName))
            {
                _oldSkillLabel.SetTextEx(string.Empty);
            }
            else
            {
                _oldSkillLabel.SetTextEx(oldSkillName);
            }

            if (string.IsNullOrEmpty(newSkillName))
            {
                _newSkillLabel.SetTextEx(string.Empty);
            }
            else
            {
                _newSkillLabel.SetTextEx(newSkillName);
            }
        }

        public void SetActive(bool active)
        {
            _transform.SetActiveEx(active);
        }
    }
}
