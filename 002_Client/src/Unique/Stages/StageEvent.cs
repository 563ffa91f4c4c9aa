/*
 * Named counter operators: comparisons equal, greater and less, and changes that sum or reset.
 */
using UnityEngine;
using Unique.StageUnits;
using Lua;
using Unique.Expression;
using Unique.AIEngine;

namespace Unique.Stages
{
    public enum CompareNamedCounterOP
    {
        equal,
        greater,
        less,
    }

    public enum ChangeNamedCounterOP
    {
        sum,
        reset,
    }
}
