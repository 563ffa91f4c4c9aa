namespace Client
{
    /// <summary>
    /// Object types the battle code filters stage units by.
    /// </summary>
    public static class ObjectTypeDefine
    {
        public const int monsterObjectType = StageUnits.ClientObjectType.Monster;
    }
}
