/*
 * Fixed resource folder and file names; the folder constants share their names with ResMainType
 * and ResSubType members, so one name links a type to its folder.
 */
namespace Client.Resource
{
    public static class ResFolderName
    {
        public const string prefabs = "prefabs";
        public const string solos = "solos";
        public const string lots = "lots";
        public const string audio = "audio";
        public const string movie = "movie";

        /// <summary>
        /// File names carry extensions: .ab for the shader bundle, .raw for the three data files
        /// listed under ResMainType.data.
        /// </summary>
        public const string shaders = "shaders.ab";
        public const string metadata = "metadata.raw";
        public const string skilldatabase = "skilldatabase.raw";
        public const string gfxactiondatabase = "gfxactiondatabase.raw";


        public const string animation = "animation";
        public const string textures = "textures";
        public const string textures_abandonded = "textures_abandonded";
        /// <summary>
        /// The only constant whose value differs from its name: reused_texture is the folder
        /// reused_texture2d.
        /// </summary>
        public const string reused_texture = "reused_texture2d";
        public const string reused_material = "reused_material";
        public const string reused_audioclip = "reused_audioclip";
        public const string gfx = "gfx";

        public const string location = "location";
        public const string character = "character";
        public const string weapons = "weapons";
        public const string dropitem = "dropitem";

        public const string ui = "ui";

        public const string lightmapdatas = "lightmapdatas";
        public const string lightmaps = "lightmaps";

        public const string navmesh = "navmesh";

        public const string preloadfile = "preload.txt";
    }
}
