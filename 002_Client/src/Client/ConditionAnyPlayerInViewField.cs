/*
 * Answers whether an active player is within view of the monster named in the descriptor. The
 * monster's stage unit is found through _state.Finder, turned into a Character and cached in
 * _actor. _OnBuildCompleted tries this up front, _CalculateImpl retries lazily, and OnPreRecycle
 * clears it.
 */
namespace Client
{
    using Client.Character;
    using Unique;

    public class ConditionAnyPlayerInViewField : Unique.Condition<Metadata.AnyPlayerInViewFieldDescriptor>
    {
        protected Client.Character.Character _actor;

        public ConditionAnyPlayerInViewField() : base()
        {
        }

        protected override bool _CalculateImpl()
        {
            // Resolving here covers units that were absent at build time or are not of Monster
            // type.
            if (this._actor == null)
            {
                var monster = this._state.Finder.GetActor(this._descriptor.monster) as Unique.StageUnits.StageUnit;
                if (monster == null)
                {
                    // A unit already removed yields _ResultWhenError, while one not yet present
                    // reads false so a later call can still find it.
                    if (Unique.StageUnits.StageUnitManager.Instance.IsRemoved(this._descriptor.monster.objectType, this._descriptor.monster.id))
                    {
                        return this._ResultWhenError();
                    }

                    return false;
                }

                this._actor = Client.StageUnits.ClientStageUnitManager.GetCharacter(monster);
                if (this._actor == null)
                {
                    return this._ResultWhenError();
                }
            }

            Player tempPlayer = null;
            // useSelf picks the overload without range arguments; otherwise the descriptor's
            // specifyDistance and specifyAngle_0_1 are passed to the check.
            if (this._descriptor.useSelf)
            {
                tempPlayer = Client.StageUnits.AIHelper.AnyPlayerInViewField(this._actor);
            }
            else
            {
                tempPlayer = Client.StageUnits.AIHelper.AnyPlayerInViewField(this._actor, this._descriptor.specifyDistance, this._descriptor.specifyAngle_0_1);
            }

            if (tempPlayer != null && tempPlayer.IsActive())
            {
                return true;
            }

            return false;
        }

        protected override void _OnBuildCompleted()
        {
            // Only Monster-type targets are resolved eagerly; a missing one is logged with its
            // type and id rather than failing the build.
            if (this._descriptor.monster.objectType == Unique.StageUnits.StageUnitType.Monster)
            {
                var monster = this._state.Finder.GetActor(this._descriptor.monster) as Unique.StageUnits.StageUnit;
                if (monster != null)
                {
                    this._actor = Client.StageUnits.ClientStageUnitManager.GetCharacter(monster);
                }
                else
                {
                    string templateType = Client.StageUnits.ClientObjectType.ToString(this._descriptor.monster.objectType);
                    global::Console.Error.WriteLine("{0} {1}", templateType, this._descriptor.monster.id);
                }
            }
        }

        public override void OnPreRecycle()
        {
            // Clearing the cached actor first keeps a recycled condition from reporting on a
            // previous monster.
            this._actor = null;
            base.OnPreRecycle();
        }
    }
}
