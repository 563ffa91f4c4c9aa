namespace Client.UI
{
    /// <summary>
    /// Numeric resource ids of the head board's controls; a control is named by its id's number.
    /// </summary>
    public enum GUIWidgetID
    {
        CommonHeadBoardGrid = 1,
        CommonHeadBoardSmallHpBar,
        CommonHeadBoardSmallHpBackground,
    }
}
