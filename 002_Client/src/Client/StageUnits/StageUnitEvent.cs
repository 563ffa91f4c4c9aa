namespace Client.StageUnits
{
    /// <summary>
    /// Events a stage unit fires through its event source as action events: the end of a monster
    /// transform carries the MonsterTransform action's code, the end of an Idle action the Idle code.
    /// </summary>
    public static class StageUnitEvent
    {
        public const int Event_MonsterTransformEnd = ClientActionType.MonsterTransform;
        public const int Event_ActionIdleCompleted = ClientActionType.Idle;
    }
}
