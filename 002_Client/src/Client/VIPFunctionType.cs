namespace Client
{
    /// <summary>
    /// Values are spaced by tens per group, with the shop entries sharing 50 to 52. The gaps mean a
    /// value cannot index a dense array.
    /// </summary>
    public enum VIPFunctionType
    {
        NumArenaReset = 1,     //竞技场次数重置
        NumExpeditionReset = 10,  //剿匪次数重置
        NumWipeOut = 20,      //扫荡次数重置
        NumStageReset = 30,    //副本次数重置
        NumBuyGold = 40,      //购买钻石次数
        SwitchVagrantShop = 50,  //流浪商人开关
        NumVagrantShop = 51,      //流浪商人刷新次数
        NumRandomShopRefresh = 52,    //普通商店刷新次数
        NumBuyAP = 60,        //AP购买次数
        SwitchExtremeEnchant = 70, //至尊附魔
        BuyBagSlot = 80         //购买背包格子
    }
}
