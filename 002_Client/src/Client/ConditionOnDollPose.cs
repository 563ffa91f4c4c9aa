/*
 * True when the descriptor's player has the Doll career and its character data's pose index equals
 * the descriptor's pose. The player is resolved once at build; if that fails, evaluation returns
 * the base error result instead.
 */
using System;
using Unique;
using Metadata;
using Client.Character;

namespace Client
{
    public class ConditionOnDollPose : Condition<OnDollPoseDescriptor>
    {
        private Player _player;

        public ConditionOnDollPose ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            if (_player == null)
            {
                return _ResultWhenError ();
            }

            // The career check comes first, so pose data is read only for Doll players.
            return _player.Career == CareerType.Doll && _player.GetCharacterData ().PoseIndex == _descriptor.pose;
        }

        protected override void _OnBuildCompleted ()
        {
            Client.StageUnits.PlayerUnit player = _state.Finder.GetActor(_descriptor.player) as Client.StageUnits.PlayerUnit;
            if (player == null || player.player == null)
            {
                Console.Error.WriteLine ("ConditionOnDollPose: cannot find unit");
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
