namespace Client.Stock
{
    /// <summary>
    /// PropsItemTemplate.param1 of a fish prop. PetData takes 1, 2 and 3 as the fish kinds and
    /// drops any other value; the members are numbered 1 to 3 in the order PropsItem checks them.
    /// </summary>
    public enum SaturationFishType
    {
        Expreponce = 1,
        Shapeshift = 2,
        Advanced = 3,
    }
}
