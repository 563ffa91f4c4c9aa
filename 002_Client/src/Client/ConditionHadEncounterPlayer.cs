/*
 * Succeeds when the client stage unit manager returns an EncounterUnit for object type 15 under
 * the encounter gadget ID; any other or missing unit gives false.
 */
using Unique;
using Client.StageUnits;
using Unique.IO;
using Metadata;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.Stages;
using Client.Character;
using Unique.Skill;

namespace Client
{
    public class ConditionHadEncounterPlayer : Unique.Condition<HadEncounterPlayerDescriptor>
    {
        public ConditionHadEncounterPlayer()
            : base()
        {

        }

        protected override bool _CalculateImpl()
        {
            EncounterUnit unit = ClientStageUnitManager.Instance.GetStageUnit(
                15, ClientStageUnitManager.GetEncounterGadgetID()
                ) as EncounterUnit;

            return unit != null;
        }
    }
}
