namespace Client.Stages
{
    /// <summary>
    /// 主机方与对手方玩家和宠物出生点
    /// </summary>
    public enum LadderBirthPositionType
    {
        #region 上阵宠物出生点
        /// <summary>
        /// 出场顺序第1宠物，左侧出生点
        /// </summary>
        Host_Pet1_1 = 0,

        /// <summary>
        /// 出场顺序第1宠物，右侧出生点
        /// </summary>
        Host_Pet1_2 = 1,

        /// <summary>
        /// 出场顺序第2宠物，左侧出生点
        /// </summary>
        Host_Pet2_1 = 2,

        /// <summary>
        /// 出场顺序第2宠物，右侧出生点
        /// </summary>
        Host_Pet2_2 = 3,

        /// <summary>
        /// 出场顺序第3宠物，左侧出生点
        /// </summary>
        Host_Pet3_1 = 4,

        /// <summary>
        /// 出场顺序第3宠物，右侧出生点
        /// </summary>
        Host_Pet3_2 = 5,

        #endregion

        #region 玩家出生点
        /// <summary>
        /// 玩家出生点
        /// </summary>
        Host_Player_Birth = 6,
        /// <summary>
        /// 玩家战场出生点
        /// </summary>
        Host_Player_Fight = 7,
        #endregion

        #region 对手方上阵宠物出生点
        /// <summary>
        /// 对手方出场顺序第1宠物，左侧出生点
        /// </summary>
        Enemy_Pet1_1 = 8,

        /// <summary>
        /// 对手方出场顺序第1宠物，右侧出生点
        /// </summary>
        Enemy_Pet1_2 = 9,

        /// <summary>
        /// 对手方出场顺序第2宠物，左侧出生点
        /// </summary>
        Enemy_Pet2_1 = 10,

        /// <summary>
        /// 对手方出场顺序第2宠物，右侧出生点
        /// </summary>
        Enemy_Pet2_2 = 11,

        /// <summary>
        /// 对手方出场顺序第3宠物，左侧出生点
        /// </summary>
        Enemy_Pet3_1 = 12,

        /// <summary>
        /// 对手方出场顺序第3宠物，右侧出生点
        /// </summary>
        Enemy_Pet3_2 = 13,

        #endregion

        #region 对手方玩家出生点
        /// <summary>
        /// 对手方玩家出生点
        /// </summary>
        Enemy_Player_Birth = 14,
        /// <summary>
        /// 对手方玩家战场出生点
        /// </summary>
        Enemy_Player_Fight = 15,
        #endregion
    }
}
