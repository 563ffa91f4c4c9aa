/*
 * One-shot stage action: when its owner is an EncounterUnit it tells that unit to disappear, and
 * it completes during start in every case, so it never needs a tick.
 */
using Metadata;
using Unique.StageUnits;

namespace Client.StageUnits
{
    internal class EncounterDisappear : Unique.ActionBase<EncounterDisappearDescriptor>
    {
        public EncounterDisappear()
        {
        }

        protected override void         _OnStart ()
        {
            EncounterUnit encounter     = _owner as EncounterUnit;
            if (encounter != null)
                encounter.EncounterDisappear ();

            _Complete ();
        }

        protected override void         _PrepareRecycle ()
        {
        }
    }
}
