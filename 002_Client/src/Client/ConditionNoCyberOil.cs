/*
 * Reports true when the target player has no remaining monster HP, or when the player or its
 * remaining-data record can't be found. The player and its BattleSyncManager record are looked up
 * on first evaluation and cached until recycle.
 */
using UnityEngine;
using Client.BattleSync;
using Client.StageUnits;
using Unique;
using Metadata;
using Client.Character;

namespace Client
{
    public class ConditionNoCyberOil : Condition<NoCyberOilDescriptor>
    {
        private AIPlayerRemainingData _data;
        private PlayerUnit _player;

        public ConditionNoCyberOil ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            if (_player == null)
            {
                _player = _state.Finder.GetActor (_descriptor.target) as PlayerUnit;
            }

            // A missing unit or character counts as satisfied rather than as an error.
            if (_player == null || _player.ClientCharacter == null)
            {
                return true;
            }

            if (_data == null)
            {
                _data = BattleSyncManager.Instance.GetRemaining (_player);
            }

            if (_data == null)
            {
                return true;
            }

            return !_data.HasMonsterHP;
        }

        protected override void _OnBuildCompleted ()
        {
        }

        public override void OnPreRecycle()
        {
            _player = null;
            _data = null;
            base.OnPreRecycle ();
        }
    }
}
