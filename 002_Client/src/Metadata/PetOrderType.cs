namespace Metadata
{
    /// <summary>
    /// 红绿灯逻辑的宠物顺位类型
    /// </summary>
    public enum PetOrderType
    {
        /// <summary>
        /// -1 means none; 0 is the current pet, and 1 to 6 are the order positions.
        /// </summary>
        None = -1,

        CurrentPet = 0,        // 当前
        /// <summary>
        /// No order position: 0, since callers take every type above Null as a pet index and
        /// send Null and CurrentPet alike to the current pet.
        /// </summary>
        Null = 0,
        FirstPet = 1,          // 上阵宠物队伍出场顺序排行第一的宠物
        SecondPet = 2,         // 上阵宠物队伍出场顺序排行第二的宠物
        ThirdPet = 3,          // 上阵宠物队伍出场顺序排行第三的宠物
        FouthPet = 4,          // 上阵宠物队伍出场顺序排行第四的宠物
        FifthPet = 5,          // 上阵宠物队伍出场顺序排行第五的宠物
        SixthPet = 6,          // 上阵宠物队伍出场顺序排行第六的宠物
    }
}
