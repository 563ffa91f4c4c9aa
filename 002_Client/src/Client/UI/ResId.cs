namespace Client.UI
{
    /// <summary>
    /// Numeric resource ids of the hint windows' controls; a control is named by its id's number.
    /// </summary>
    public enum ResId
    {
        GTRANS_DAMAGE_TEXT = 1,
        GTRANS_,
        UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT,
        UILABEL,
    }
}
