namespace Client
{
    /// <summary>
    /// Keys of the systems in the scripts' unlock table, as SystemUnlock takes them.
    /// </summary>
    public static class SystemUnlockType
    {
        public const string Constellation = "Constellation";
    }
}
