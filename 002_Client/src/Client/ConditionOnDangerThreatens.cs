/*
 * True when the influence at the player's world position, taken for the player's camp, is at or
 * below the descriptor's threshold. The player is resolved once at build; if that failed,
 * evaluation returns the base error result.
 */
using UnityEngine;
using Unique;
using Metadata;
using Client.Character;
using System;

namespace Client
{
    public class ConditionOnDangerThreatens : Condition<OnDangerThreatensDescriptor>
    {
        private Player _player;

        public ConditionOnDangerThreatens ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            if (_player == null)
            {
                return _ResultWhenError ();
            }

            float danger = InfluenceManager.Instance.GetInfluence (_player.Camp, _player.GetPosition (Space.World));
            // A NaN influence yields false. With a threshold of 0.5, an influence of 0.3 gives
            // true and 0.7 gives false.
            return !float.IsNaN (danger) && danger <= _descriptor.dangerThreshold;
        }

        protected override void _OnBuildCompleted ()
        {
            Client.StageUnits.PlayerUnit player = _state.Finder.GetActor(_descriptor.player) as Client.StageUnits.PlayerUnit;
            if (player == null || player.player == null)
            {
                Console.Error.WriteLine ("ConditionOnDangerThreatens: cannot find unit");
                return;
            }
            _player = player.player;
        }

        public override void OnPreRecycle()
        {
            _player = null;
            base.OnPreRecycle ();
        }
    }
}
