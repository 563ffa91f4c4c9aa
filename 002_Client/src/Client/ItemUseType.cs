namespace Client
{
    /// <summary>
    /// PropsItemTemplate.use_type of an item used by an active press. Data fixes no number, so it
    /// takes the one after PropsUseType's last (24).
    /// </summary>
    public enum ItemUseType
    {
        UseActive = 25,
    }
}
