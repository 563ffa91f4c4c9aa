namespace Client
{
    /// <summary>
    /// Keys of the systems in the scripts' unlock table, as SystemUnlock takes them.
    /// </summary>
    public static class SysFunctionId
    {
        public const string AlchemySys = "AlchemySys";
        public const string PetConstellationSys = "PetConstellationSys";
    }
}
