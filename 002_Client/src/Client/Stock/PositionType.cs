namespace Client.Stock
{
    public enum PositionType
    {
        /// <summary>
        /// Zero means no position.
        /// </summary>
        None = 0,
        Bag = 1,
        TempBag = 2,
        Mall = 3,       // buy item in the mall
        Equiped = 4,
        MallInstance = 5,
        NotObtain = 6,
        Chat = 7,       // buy item in chat
    };
}
