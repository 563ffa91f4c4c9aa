/*
 * Succeeds when the manager yields at least one stage unit of the descriptor's object type.
 * MoveNext on the returned enumerator is true only if a first element exists.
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
    public class ConditionHasStageUnitByType : Unique.Condition<HasStageUnitByTypeDescriptor>
    {
        public ConditionHasStageUnitByType()
            : base()
        {

        }

        protected override bool _CalculateImpl()
        {
            return ClientStageUnitManager.Instance.GetStageUnits(_descriptor.objectType).MoveNext();
        }
    }
}
