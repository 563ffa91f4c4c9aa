/*
 * Thin C# wrappers around Lua-side pet UI objects. Each wrapper calls the global LuaScriptManager
 * function to get the script manager table, then creates its Lua object with NewObject on the
 * given transform. Every call is forwarded by looking up a function of that name on the object's
 * table and passing the table first, as Lua method calls expect. A rename on the Lua side
 * therefore needs the matching string changed here. TipsButtonType holds the button type strings
 * passed to the tips calls.
 */
using LanraRel;
using LuaInterface;
using Lua;
using UnityEngine;
using Client.Stock;
using Metadata;

namespace Client.UI.Window
{
    public static class TipsButtonType
    {
        public static string None = "主界面上状态";
        public static string Inlay_Equip = "装备镶嵌";
        public static string Inlay_Unequip = "卸下镶嵌";
        public static string Strengthen_Equip = "强化装备";
        public static string Strengthen_Unequip = "装备强化";
        public static string Compound = "合成";
        public static string Use = "使用";
        public static string UseAll = "全部使用";
        public static string CantUse = "不可使用";
        public static string AirTicket = "飞艇";
    }

    public class UIPetsDetailLua
    {
        private SinglePetInfo _singlePetInfo;
        private LuaTable _luaPetsDetail;

        public UIPetsDetailLua(Transform transform)
        {
            // The focused pet is captured once, here. Show passes this captured pet, so a focus
            // change after construction is not picked up.
            _singlePetInfo = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;

            var luaFunction = LuaManager.Instance.GetLuaFunction("LuaScriptManager");
            var luaScriptManager = luaFunction.CallFunc("LuaScriptManager").GetObject() as LuaTable;

            var funcNewObj = luaScriptManager.GetFunction("NewObject");

            _luaPetsDetail = funcNewObj.CallFunc(transform).GetObject() as LuaTable;
        }

        public LuaTable GetLua_UIPetTipsControl()
        {
            // Returns the Lua object's _petLuaTips field, or null if that field is not a table.
            return _luaPetsDetail["_petLuaTips"] as LuaTable;
        }

        public void Dispose()
        {
            _luaPetsDetail.GetFunction("Dispose").CallAction(_luaPetsDetail);
        }

        public void Show()
        {
            _luaPetsDetail.GetFunction("Show").CallAction(_luaPetsDetail, _singlePetInfo);
        }

        public void Hide()
        {
            _luaPetsDetail.GetFunction("Hide").CallAction(_luaPetsDetail);
        }

        //窗口打开
        public void Open(string windowType)
        {
            _luaPetsDetail.GetFunction("Open").CallAction(_luaPetsDetail, windowType);
        }

        public void Close()
        {
            _luaPetsDetail.GetFunction("Close").CallAction(_luaPetsDetail);
        }

        //实时计算
        public void Tick(float deltaTime)
        {
            _luaPetsDetail.GetFunction("Tick").CallAction(_luaPetsDetail, deltaTime);
        }
    }

    public class UIPetsDetailLuaTips
    {
        private LuaTable _tipsTools;

        public UIPetsDetailLuaTips(Transform transform)
        {
            var luaFunction = LuaManager.Instance.GetLuaFunction("LuaScriptManager");
            var LuaScriptManager = luaFunction.CallFunc("LuaScriptManager").GetObject() as LuaTable;

            var funcNewObj = LuaScriptManager.GetFunction("NewObject");

            _tipsTools = funcNewObj.CallFunc(transform).GetObject() as LuaTable;
        }

        public void Show()
        {
            _tipsTools.GetFunction("Show").CallAction(_tipsTools);
        }

        public void Hide()
        {
            // Hide forwards to the Lua Close function, not to a Lua Hide.
            _tipsTools.GetFunction("Close").CallAction(_tipsTools);
        }

        public void ShowPetSkillTips(PetSkillGroups petSkillGroups, int _skillIndex)
        {
            // Skill tips come in two forms: a list of skill groups here, or a current and next
            // group pair through ShowOldPetSkillTips.
            _tipsTools.GetFunction("ShowPetSkillTips").CallAction(_tipsTools, petSkillGroups, _skillIndex);
        }

        public void ShowOldPetSkillTips(PetSkillGroup cur, PetSkillGroup next, int _skillIndex)
        {
            _tipsTools.GetFunction("ShowOldPetSkillTips").CallAction(_tipsTools, cur, next, _skillIndex);
        }

        public void ShowCenterTips(StockItem stockItem, string buttonType)
        {
            // The Lua function is spelled ShowCentreTips. The trailing true is passed to all three
            // positioned tips calls, but unlike the left and right variants, no Show call comes
            // first here.
            _tipsTools.GetFunction("ShowCentreTips").CallAction(_tipsTools, stockItem, buttonType, true);
        }

        public void ShowLeftTips(StockItem stockItem, string buttonType)
        {
            // Show is called before the side tips are placed, here and in ShowRightTips.
            _tipsTools.GetFunction("Show").CallAction(_tipsTools);
            _tipsTools.GetFunction("ShowLeftTips").CallAction(_tipsTools, stockItem, buttonType, true);
        }

        public void ShowRightTips(StockItem stockItem, string buttonType)
        {
            _tipsTools.GetFunction("Show").CallAction(_tipsTools);
            _tipsTools.GetFunction("ShowRightTips").CallAction(_tipsTools, stockItem, buttonType, true);
        }

        public void CloseAllTips()
        {
            _tipsTools.GetFunction("CloseAllTips").CallAction(_tipsTools);
        }

        public void Dispose()
        {
            _tipsTools.GetFunction("Dispose").CallAction(_tipsTools);
        }

        public void ShowPetMateTips(LuaPetMateIds petmate)
        {
            _tipsTools.GetFunction("ShowPetMateTips").CallAction(_tipsTools, petmate);
        }
    }
}
