namespace Client.Character
{
    /// <summary>
    /// Stage unit types as character ids are built from them. A local pet is a Pet unit (70), so
    /// the host pets' ids match those ClientStageUnitManager gives the pets it creates.
    /// </summary>
    public enum GameUnitType
    {
        EGUT_LOCALPET = 70,
    }
}
