namespace Client.Resource
{
    /// <summary>
    /// Zero and one are reserved as in ResMainType; names from 2 onward match the ResFolderName
    /// constants.
    /// </summary>
    public enum ResSubType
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
        /// animation resource
        /// </summary>
        animation = 2,

        /// <summary>
        /// based on resource dependency relation. 
        /// </summary>
        textures = 3,

        /// <summary>
        /// less used textures(artist coding)
        /// </summary>
        textures_abandonded = 4,

        /// <summary>
        /// reused pieces for sophisticated purposes
        /// </summary>
        reused_texture = 5,

        /// <summary>
        /// reused pieces for sophisticated purposes
        /// </summary>
        reused_material = 6,

        /// <summary>
        /// reused pieces for sophisticated purposes
        /// </summary>
        reused_audioclip = 7,

        /// <summary>
        /// the prototypes of the normal gfxs
        /// </summary>
        gfx = 8,

        /// <summary>
        /// resource under system folder : location
        /// </summary>
        location = 9,

        /// <summary>
        /// resource under system folder : character
        /// </summary>
        character = 10,

        /// <summary>
        /// resource under system folder : weapons
        /// </summary>
        weapons = 11,

        /// <summary>
        /// resource under system folder : dropitem
        /// </summary>
        dropitem = 12,

        /// <summary>
        /// resource under system folder : ui
        /// </summary>
        ui = 13,

        /// <summary>
        /// lightmapdatas.ab
        /// </summary>
        lightmapdatas = 14,

        /// <summary>
        /// lightmaps.ab
        /// </summary>
        lightmaps = 15,

        /// <summary>
        /// NavMesh.ab
        /// </summary>
        navmesh = 16,
    }
}
