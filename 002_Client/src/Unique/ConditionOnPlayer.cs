/*
 * Passes when the host player's gender matches the descriptor gender. The host gender is read once
 * in _OnBuildCompleted.
 */
using System;
using Client;
using Unique.Stages;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
    public class ConditionOnPlayer : Condition<OnPlayerDescriptor>
    {
        #region implements of Condition
        protected override void _OnBuildCompleted()
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (null != hostPlayerInfo)
            {
                _gender = hostPlayerInfo.Gender;
            }
        }
        protected override bool _CalculateImpl()
        {
            // Only the Female, Male and None values are compared; any other descriptor value logs
            // and fails.
            switch ((GenderType)_descriptor.gender)
            {
                case GenderType.Female:
                case GenderType.Male:
                case GenderType.None:
                    // If no host info was found at build, _gender keeps its earlier value; that is
                    // the default value, or, on a reused instance, the value from before recycle,
                    // since OnPreRecycle does not reset it.
                    return ((int)_gender == _descriptor.gender);
                default:
                    global::Console.Error.WriteLine("invalid gender", _descriptor.gender);
                    return false;
            }
        }
        #endregion

        public override void OnPreRecycle()
        {
            base.OnPreRecycle();
        }

        private GenderType _gender;
    }
}
