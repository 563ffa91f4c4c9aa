namespace Client.Resource
{
    /// <summary>
    /// Zero is invalid and one is uncategorised, so real types start at 2.
    /// </summary>
    public enum ResMainType
    {
        /// <summary>
        /// invalid type
        /// </summary>
        none = 0,

        /// <summary>
        /// not categoryed
        /// </summary>
        unknown = 1,

        /// <summary>
        /// the main type for prefabricated classes of resource
        /// </summary>
        prefabs = 2,

        /// <summary>
        /// the main type for particular resource with resource cache policy
        /// </summary>
        solos = 3,

        /// <summary>
        /// the main type for resource which is managed by cache policy
        /// </summary>
        lots = 4,

        /// <summary>
        /// translate MP3(.mp3) file to AssetBundle
        /// </summary>
        audio = 5,

        /// <summary>
        /// extract MOV/MP4 file from AssetBundle as file
        /// </summary>
        movie = 6,

        /// <summary>
        /// extract following file from AssetBundle as file
        ///		metadata.raw
        ///		skilldatabase.raw
        ///		gfxactiondatabase.raw
        /// </summary>
        data = 7,
    }
}
