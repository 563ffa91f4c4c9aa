namespace Client
{
    /// <summary>
    /// Keys of the values scripts keep per player.
    /// </summary>
    public static class PlayerPrefsKey
    {
        public const string GET_DATE_BY_DAY_KEY = "GET_DATE_BY_DAY_KEY";
    }
}
