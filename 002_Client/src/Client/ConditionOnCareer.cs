/*
 * Checks the descriptor's player against a career bit mask. The player is resolved once at build;
 * if it can't be found, evaluation returns the base error result.
 */
using System;
using Unique;
using Metadata;
using Client.Character;

namespace Client
{
    public class ConditionOnCareer : Condition<OnCareerDescriptor>
    {
        private Player _player;

        public ConditionOnCareer ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            if (_player == null)
            {
                return _ResultWhenError ();
            }

            // Example: a career value of 2 against mask 6 gives 2 & 6 = 2, so true; against mask 1
            // it gives 0, so false.
            return ((int)_player.Career & _descriptor.careerMask) != 0;
        }

        protected override void _OnBuildCompleted ()
        {
            Client.StageUnits.PlayerUnit player = _state.Finder.GetActor(_descriptor.player) as Client.StageUnits.PlayerUnit;
            if (player == null || player.player == null)
            {
                Console.Error.WriteLine ("ConditionOnCareer: cannot find unit");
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
