/*
 * Shows one pet stat row: its name, the old and new values and the gain, optionally as
 * percentages, with the whole row shown or hidden through Open and Close.
 */
namespace Client.UI.Window
{
    using UnityEngine;

    using Client;
    using Client.Stock;
    using Metadata;
    using Unique;
    using Unique.UIEngine;

    public class UIPetUpStat
    {
        Transform   _transform;

        UILabel     upLevelLabel;
        UILabel     downLabel;
        UILabel     addLabel;
        UILabel     _label;

        public UIPetUpStat(Transform trans)
        {
            _transform = trans;

            upLevelLabel = UITools.InitLabel("uipetupstar/up_level", _transform);
            downLabel = UITools.InitLabel("uipetupstar/down", _transform);
            addLabel = UITools.InitLabel("uipetupstar/add", _transform);
            _label = UITools.InitLabel("uipetupstar/Label", _transform, true, true, string.Empty);
        }

        public void SetPropertyName(string statName)
        {
            _label.SetTextEx(statName);
        }

        /// <summary>
        /// upLevelLabel gets the old value and downLabel the current one. With showPercent, values
        /// are scaled by 100 and given a % suffix, so cur 0.15 and old 0.10 give 15%, 10% and a
        /// gain of +5%, as formatted by GetF2String.
        /// </summary>
        public void SetCompareNum(float curValue, float oldValue, bool showPercent = false)
        {
            upLevelLabel.SetTextEx(!showPercent ? UIPetUtility.GetF2String(oldValue) : string.Format("{0}%", UIPetUtility.GetF2String(oldValue * 100f)));
            downLabel.SetTextEx(!showPercent ? UIPetUtility.GetF2String(curValue) : string.Format("{0}%", UIPetUtility.GetF2String(curValue * 100f)));

            // The gain is the plain difference, multiplied by 100 only in percent mode, so it
            // matches the units of the two value labels.
            float add = !showPercent ? (curValue - oldValue) : ((curValue - oldValue) * 100f);
            addLabel.SetTextEx(string.Format("+{0}{1}", UIPetUtility.GetF2String(add), !showPercent ? string.Empty : "%"));
        }

        public void Open()
        {
            _transform.SetActiveEx(true);
        }

        public void Close()
        {
            _transform.SetActiveEx(false);
        }
    }
}
