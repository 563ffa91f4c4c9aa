/*
 * Tie-breaking rules that pick one target from candidates sharing the same priority. Each selector
 * holds the owner unit and the select-target data and answers Select over a candidate list. Most
 * make one linear pass: nearest, farthest, or highest or lowest health or health ratio. One
 * instead makes a random draw weighted by distance. The linear selectors return null for an empty
 * list and keep the first candidate on a tie, since they replace the best only on a strict
 * comparison.
 */
using Metadata;
using System.Collections.Generic;
using Unique;
using UnityEngine;

namespace Client.StageUnits
{
    abstract internal class SamePrioritiedSelector
    {
        protected BattleStageUnit _owner;
        protected SelectTargetData _desc;
        public SamePrioritiedSelector(BattleStageUnit owner, SelectTargetData desc)
        {
            _owner = owner; _desc = desc;
        }

        public abstract Unique.ITransformObject Select(List<Unique.ITransformObject> candidates, object caller);

    }

    internal class NearestInSamePrioritied : SamePrioritiedSelector
    {
        public NearestInSamePrioritied(BattleStageUnit owner, SelectTargetData desc)
            : base(owner, desc)
        { }

        public override ITransformObject Select(List<ITransformObject> candidates, object caller)
        {
            ITransformObject target = null;
            float minDis = Mathf.Infinity;
            foreach(var candidate in candidates)
            {
                // Squared distances order candidates the same way as true distances without a
                // square root; the owner's position is read again for every candidate.
                float sqrdis = (candidate.GetPosition() - _owner.GetPosition(Space.World)).sqrMagnitude;
                if( sqrdis < minDis)
                {
                    minDis = sqrdis;
                    target = candidate;
                }
            }
            return target;
        }
    }

    internal class DistanceWeightedInSamePrioritied : SamePrioritiedSelector
    {
        /// <summary>
        /// Built once in the constructor and capturing _owner, so every Select call measures from
        /// the owner's current position.
        /// </summary>
        private System.Func<ITransformObject, float> _weightComputer;
        public DistanceWeightedInSamePrioritied(BattleStageUnit owner, SelectTargetData desc)
            : base(owner, desc)
        {
            // Candidates that are not battle units weigh 0. For the rest, both units' participant
            // radii are subtracted from the horizontal distance, clamped at zero, and the weight
            // is 1 over the square root of that gap. Centres 5 apart with radii of 0.5 each leave
            // a gap of 4 and a weight of 0.5.
            _weightComputer = (ITransformObject transform) =>
            {
                BattleStageUnit target = transform as BattleStageUnit;
                if (target == null)
                    return 0f;

                var disV = _owner.GetPosition(Space.World) - target.GetPosition(Space.World);
                disV.y = 0f;
                float dis = Mathf.Max(0f, disV.magnitude - AIHelper.GetSkillParticipantRadiusEx(_owner) - AIHelper.GetSkillParticipantRadiusEx(target));
                return 1f/Mathf.Sqrt(dis);
            };
        }
        public override ITransformObject Select(List<ITransformObject> candidates, object caller)
        {
            // The caller object is passed through to RandomUtility.Random; any index outside the
            // list, such as a negative one, yields null.
            int idx = RandomUtility.Random( candidates, _weightComputer, caller);
            return (idx >= 0 && idx < candidates.Count) ? candidates[idx] :null;
        }
    }

    internal class FarthestInSamePriorited :SamePrioritiedSelector
    {
        public FarthestInSamePriorited(BattleStageUnit owner, SelectTargetData desc)
            : base(owner, desc)
        { }

        public override ITransformObject Select(List<ITransformObject> candidates, object caller)
        {
            ITransformObject target = null;
            // Starting from negative infinity lets the first candidate become the best whatever
            // its distance.
            float maxDis = Mathf.NegativeInfinity;
            foreach (var candidate in candidates)
            {
                float sqrdis = (candidate.GetPosition() - _owner.GetPosition(Space.World)).sqrMagnitude;
                if (sqrdis > maxDis)
                {
                    maxDis = sqrdis;
                    target = candidate;
                }
            }
            return target;
        }
    }

    internal class MaxHpInSamePriorited : SamePrioritiedSelector
    {
        public MaxHpInSamePriorited(BattleStageUnit owner, SelectTargetData desc)
            : base(owner, desc)
        { }

        public override ITransformObject Select(List<ITransformObject> candidates, object caller)
        {
            ITransformObject target = null;
            float maxHP = Mathf.NegativeInfinity;
            foreach (var candidate in candidates)
            {
                BattleStageUnit bsu = candidate as BattleStageUnit;
                // Candidates without a battle unit or a character are skipped, so a list made only
                // of those yields null.
                if (bsu == null || bsu.ClientCharacter == null)
                    continue;
                float hp = bsu.ClientCharacter.GetCharacterData().HealthPoint.Value;
                if (hp > maxHP)
                {
                    maxHP = hp;
                    target = candidate;
                }
            }
            return target;
        }
    }

    internal class MinHpInSamePriorited : SamePrioritiedSelector
    {
        public MinHpInSamePriorited(BattleStageUnit owner, SelectTargetData desc)
            : base(owner, desc)
        { }

        public override ITransformObject Select(List<ITransformObject> candidates, object caller)
        {
            ITransformObject target = null;
            // Starting at positive infinity lets the first unit with a character win the first
            // comparison.
            float minHP = Mathf.Infinity;
            foreach (var candidate in candidates)
            {
                BattleStageUnit bsu = candidate as BattleStageUnit;
                if (bsu == null || bsu.ClientCharacter == null)
                    continue;
                float hp = bsu.ClientCharacter.GetCharacterData().HealthPoint.Value;
                if (hp < minHP)
                {
                    minHP = hp;
                    target = candidate;
                }
            }
            return target;
        }
    }

    internal class MaxHpPercentInSamePriorited : SamePrioritiedSelector
    {
        public MaxHpPercentInSamePriorited(BattleStageUnit owner, SelectTargetData desc)
            : base(owner, desc)
        { }

        public override ITransformObject Select(List<ITransformObject> candidates, object caller)
        {
            ITransformObject target = null;
            float maxHPp = Mathf.NegativeInfinity;
            foreach (var candidate in candidates)
            {
                BattleStageUnit bsu = candidate as BattleStageUnit;
                if (bsu == null || bsu.ClientCharacter == null)
                    continue;
                var rav = bsu.ClientCharacter.GetCharacterData().HealthPoint;
                // Ranks by current health over maximum health, so a unit with less absolute health
                // can still win if it is nearer its own maximum.
                float hp = rav.Value / rav.Max;
                if (hp > maxHPp)
                {
                    maxHPp = hp;
                    target = candidate;
                }
            }
            return target;
        }
    }

    internal class MinHpPercentInSamePriorited : SamePrioritiedSelector
    {
        public MinHpPercentInSamePriorited(BattleStageUnit owner, SelectTargetData desc)
            : base(owner, desc)
        { }

        public override ITransformObject Select(List<ITransformObject> candidates, object caller)
        {
            ITransformObject target = null;
            float minHPp = Mathf.Infinity;
            foreach (var candidate in candidates)
            {
                BattleStageUnit bsu = candidate as BattleStageUnit;
                if (bsu == null || bsu.ClientCharacter == null)
                    continue;
                var rav = bsu.ClientCharacter.GetCharacterData().HealthPoint;
                // Uses the same ratio as the maximum-ratio selector and picks the unit that has
                // lost the largest share of its maximum health.
                float hp = rav.Value / rav.Max;
                if (hp < minHPp)
                {
                    minHPp = hp;
                    target = candidate;
                }
            }
            return target;
        }
    }
}
