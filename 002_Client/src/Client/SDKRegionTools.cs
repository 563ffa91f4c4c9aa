namespace Client
{
    public static class SDKRegionTools
    {
        /// <summary>
        /// Values of ConfigFile.sdk_region, which takes localization.languageType (0 to 6) from
        /// the config file; AC takes the next number.
        /// </summary>
        public static class SDK_REGION_ENUM
        {
            public const int AC = 7;
        }
    }
}
