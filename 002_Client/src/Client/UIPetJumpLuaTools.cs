/*
 * Static helpers that open game windows and panels by calling into Lua. Most calls import a Lua
 * module by path through the global Import function and then call a named function on it. Others
 * fetch the UICommon function from the global Import table to load or show a controller by its
 * path. The alchemy and constellation jumps first check whether the system is locked and show an
 * unlock tip instead. JumptoAirTicket and SetAirTicketParam stop silently at the first missing
 * table or function.
 */
using Client.LuaDelegate;
using Client.Stock;
using Client.UI;
using LuaInterface;
using System.Collections.Generic;
using Unique.UIEngine;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Client
{
    namespace UI
    {
        namespace Window
        {
            public class UIPetJumpLuaTools
            {
                public UIPetJumpLuaTools()
                {

                }

                //简单显示界面
                public static void TopDisplay(UIControllerBase controller, UIPanel panel, string attach)
                {
                    LuaTable uiAwardLua = _RequreLuaTable("UIAwardLua");

                    LuaFunction fun = uiAwardLua[attach] as LuaFunction;
                    fun.CallAction(controller, panel);
                }

                //跳转到飞行票
                public static void JumptoAirTicket(int itemId, int curItemCount = 0, int lackItemCount = 1, int totalNeedItemCount = 1)
                {
                    LuaFunction fun = _GetLuaTableFunction("Import", "UICommon");
                    if (fun == null)
                    {
                        return;
                    }
                    
                    // UICommon is called here with the full module path, and its result is used as
                    // the air ticket Lua table.
                    LuaResult result = fun.CallFunc("Import/Window/AirTicket/LuaScript/UIAirTicketLua");
                    LuaTable uiAirTicketLua = result.GetObject() as LuaTable;
                    if (uiAirTicketLua == null)
                    {
                        return;
                    }

                    LuaFunction setAirTicketItemId = uiAirTicketLua["SetAirTicketItemId"] as LuaFunction;
                    if (setAirTicketItemId == null)
                    {
                        return;
                    }

                    // Sets the item id with the table as self and 0 as the second argument, then
                    // writes the counts through a second import by the module's short name.
                    setAirTicketItemId.CallAction(uiAirTicketLua, itemId, 0);
                    SetAirTicketParam(lackItemCount, totalNeedItemCount);

                }

                //设置飞行票显示的道具数量信息
                public static void SetAirTicketParam(int lackItemCount, int totalNeedItemCount)
                {
                    LuaTable uiAirTicketLua = _RequreLuaTable("UIAirTicketLua");
                    if (uiAirTicketLua == null)
                    {
                        return;
                    }

                    LuaFunction LuaFunSetData = uiAirTicketLua["LuaFunSetData"] as LuaFunction;
                    if (LuaFunSetData == null)
                    {
                        return;
                    }

                    LuaTable uiAirTicketInfo = _RequreLuaTable("UIAirTicketLua");
                    if (uiAirTicketInfo == null)
                    {
                        return;
                    }

                    LuaFunction GetInfo = uiAirTicketInfo["GetInfo"] as LuaFunction;
                    if (GetInfo == null)
                    {
                        return;
                    }

                    // GetInfo is called without self, and the returned table is changed in place
                    // before being handed back.
                    LuaTable info = GetInfo.CallFunc().GetObject() as LuaTable;
                    if (info == null)
                    {
                        return;
                    }

                    info["itemNum"] = lackItemCount;
                    info["itemNumNeed"] = totalNeedItemCount;
                    LuaFunSetData.CallAction(info);
                }

                //跳转到炼金面板
                public static void JumptoAlchemy()
                {
                    // A locked system gets the function tip and no window.
                    if (SystemUnlock.CheckSystemLocked(SysFunctionId.AlchemySys, true))
                    {
                        SystemUnlock.ShowUIFuncTipController(SysFunctionId.AlchemySys);
                        return;
                    }

                    // The Lua show function runs before the alchemy window controller is loaded
                    // and shown.
                    LuaTable uiAlchemyLua = _RequreLuaTable("Import/Window/Alchemy/LuaScript/UIAlchemyLua");
                    LuaFunction LuaFunShowAlchemy = uiAlchemyLua["LuaFunShowAlchemy"] as LuaFunction;
                    LuaFunShowAlchemy.CallAction();
                    _LoadOrShowController("WindowPanel/WindowAlchemy", true);
                }

                //跳到首充
                public static void JumptoFirstCharge()
                {
                    _LoadOrShowController("SubPanelPets/WindowFirstCharge", true);
                }

                // 跳到宠物装备
                public static void JumptoPetEquipment()
                {
                    _LoadOrShowController("WindowPanelPets/PanelPetEquipment", true);
                }


                // 跳到宠物技能书
                public static void JumptoPetSpellbook()
                {
                    LuaTable uiPetsMainLua = _RequreLuaTable("Import/SystemFunction/Pet/UIPetsMainLua");
                    LuaFunction luaFunShowPetsMain = uiPetsMainLua["LuaFunShowPetsMain"] as LuaFunction;
                    // Window id 2 selects the page to open in the pets main window; JumptoPetShop
                    // uses the same entry point with 8.
                    int windowId = 2;
                    luaFunShowPetsMain.CallAction(windowId);
                }

                // 跳到宠物星座
                public static void JumptoPetConstellation()
                {
                    if (SystemUnlock.CheckSystemLocked(SysFunctionId.PetConstellationSys, true))
                    {
                        SystemUnlock.ShowUIFuncTipController(SysFunctionId.PetConstellationSys);
                        return;
                    }
                    HostPlayerPetsInfo hostInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
                    bool isMainStarActive = hostInfo.IsMainStarActive;
                    // The bless activation request is sent without waiting for its reply, and the
                    // constellation system opens right after it.
                    if (!isMainStarActive)
                    {
                        PlayerPetsInfoManager.Instance.RequestPetActiveBless();
                    }
                    UIPetConstellationLua.SwitchUIPetConstellationSystem();

                }

                // 跳到宠物商店
                public static void JumptoPetShop()
                {
                    LuaTable uiPetsMainLua = _RequreLuaTable("Import/SystemFunction/Pet/UIPetsMainLua");
                    LuaFunction luaFunShowPetsMain = uiPetsMainLua["LuaFunShowPetsMain"] as LuaFunction;
                    int windowId = 8;
                    luaFunShowPetsMain.CallAction(windowId);
                }

                // 跳到天降好礼
                public static void JumptoUILottery()
                {
                    LuaTable uiPetsMainLua = _RequreLuaTable("Import/SystemFunction/Pet/UIPetsMainLua");
                    LuaFunction LuaFunLotteryOpenWindow = uiPetsMainLua["LuaFunLotteryOpenWindow"] as LuaFunction;
                    LuaFunLotteryOpenWindow.CallAction();
                }


                // 跳到奖励
                public static void JumptoAward(List<ItemIdNum> itemIdNumList, List<Money> itemMoneyList)
                {
                    // Items are appended in pairs, so itemIds[i] matches itemNums[i]. Money
                    // entries overwrite by type, so Gold 100 followed by Gold 50 leaves gold at
                    // 50. Money types other than Gold, Diamond and CommonPetPiece are ignored.
                    LocalAward award = new LocalAward();
                    if (itemIdNumList != null)
                    {
                        for (int i = 0; i < itemIdNumList.Count; i++)
                        {
                            award.itemIds.Add(itemIdNumList[i].id);
                            award.itemNums.Add(itemIdNumList[i].num);
                        }
                    }
                    if (itemMoneyList != null)
                    {
                        for (int i = 0; i < itemMoneyList.Count; i++)
                        {
                            long moneyValue = itemMoneyList[i].moneyValue;
                            switch (itemMoneyList[i].moneyType)
                            {
                                case MoneyType.Gold:
                                    award.gold = moneyValue;
                                    break;
                                case MoneyType.Diamond:
                                    award.diamond = moneyValue;
                                    break;
                                case MoneyType.CommonPetPiece:
                                    award.petPiece = moneyValue;
                                    break;
                            }
                        }
                    }

                    LuaTable uiAwardLua = _RequreLuaTable("UIAwardLua");
                    LuaFunction fun = uiAwardLua["ShowBeUsedAwardInfo"] as LuaFunction;
                    fun.CallAction(award);
                }

                public static void UpdateAttention()
                {
                    // Calls UpdateTip on the main red dot controller with the controller as self
                    // and the UIPetsMain id taken from the imported function id table.
                    LuaTable main = _GetUIController("LuaRedDotMark.TipControllers.RedDotMainTipController");
                    LuaFunction updateFunc = main["UpdateTip"] as LuaFunction;
                    LuaFunction requireFunc = Lua.LuaManager.Instance.GetLuaFunction("Import");
                    LuaTable ids = requireFunc.CallFunc("Import/SystemFunction/RedDotMark/UIRedDotFunctionId").GetObject() as LuaTable;
                    updateFunc.CallAction(main, ids["UIPetsMain"]);
                }

                public static bool CanSwipe(int fishItemId)
                {
                    LuaTable petLibraryLua = _RequreLuaTable("UIAirTicketLua");
                    LuaFunction fun = petLibraryLua["CanSwipe"] as LuaFunction;
                    // Asks UIAirTicketLua whether the item can be swiped, passing false as the
                    // default to GetBoolean.
                    return fun.CallFunc(fishItemId).GetBoolean(false);

                }

                #region base



                //获取luaTable
                static LuaTable _RequreLuaTable(string tablePath)
                {
                    // The as cast returns null when the module result is not a table.
                    LuaFunction requireFunc = Lua.LuaManager.Instance.GetLuaFunction("Import");
                    LuaResult result = requireFunc.CallFunc(tablePath);
                    return result.GetObject() as LuaTable;

                }

                static LuaTable _GetUIController(string controllerPath)
                {
                    // Returns null when the Import table or its UICommon function is missing.
                    LuaFunction fun = _GetLuaTableFunction("Import", "UICommon");
                    if (fun == null)
                    {
                        return null;
                    }
                    LuaTable uiPopupLua = fun.CallFunc(controllerPath).GetObject() as LuaTable;

                    return uiPopupLua;
                }

                static void _LoadOrShowController(string controllerPath, bool show)
                {
                    LuaFunction fun = _GetLuaTableFunction("Import", "UICommon");
                    if (fun != null)
                    {
                        // The same UICommon function takes a controller path and a show flag here;
                        // nothing happens if it cannot be found.
                        fun.CallAction(controllerPath, show);
                    }
                }

                static LuaFunction _GetLuaTableFunction(string table, string function)
                {
                    // Looks up a global Lua table by name and returns its function field, or null
                    // when the table is absent.
                    LuaTable tbl = Lua.LuaManager.Instance.GetLuaTable(table);
                    if (tbl == null)
                    {
                        return null;
                    }

                    return tbl.GetFunction(function);
                }


                #endregion
            }
        }
    }
}
