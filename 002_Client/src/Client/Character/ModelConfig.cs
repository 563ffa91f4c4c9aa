/*
 * Fixed child slot indices for a character model's attachments, from hand weapons to fashion
 * pieces; ChildrenCount is the slot total, nine.
 */
namespace Client.Character
{
    public struct ModelConfig
    {
        public const int LeftHandWeaponIndex = 0;
        public const int RightHandWeaponIndex = 1;
        public const int WingsIndex = 2;
        public const int CampIndicatorIndex = 3;
        public const int Armor = 4;
        public const int FashionHead = 5;
        public const int FashionDress = 6;
        public const int FashionBack = 7;
        public const int FashionWeapon = 8;
        public const int ChildrenCount = 9;
    }
}
