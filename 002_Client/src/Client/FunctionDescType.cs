/*
 * Feature description categories with explicit codes 0 to 14, None being 0 and the default.
 */
namespace Client
{
    public enum FunctionDescType
    {
        None = 0,
        Skill = 1,
        Refine = 2,
        Fuse = 3,
        Inlay = 4,
        Enchant = 5,
        Recipe = 6,//配方
        Inherit = 7,//传承
        Arena = 8,
        Friend = 9,
        Activity = 10,
        PetPieces = 11,
        PetDetail = 12,
        PetPokedex = 13,
        Expedition = 14,
    }
}
