/*
 * Reads the pet equipment piece attention state from Lua. It imports the pet Lua table through the
 * global Import function, calls GetUIPetEquipPiecesAttentionTip with that table as self, and casts
 * the integer result to PieceBagAttentionType.
 */
using Client;
using Client.Character;
using Client.Stock;
using LuaInterface;
using UnityEngine;

namespace Client
{
    public static class UIPetFromLuaTools
    {
        public enum PieceBagAttentionType
        {
            None = 0,
            New = 1,
            Compose = 2,
            /// <summary>
            /// Value 3 is New (1) plus Compose (2).
            /// </summary>
            NewAndCompose = 3,
        }

        public static PieceBagAttentionType GetPetEquipPiecesAttention()
        {
            LuaTable petTable = _RequreLuaTable(PetFunctionId.TableName);

            LuaFunction fun = petTable["GetUIPetEquipPiecesAttentionTip"] as LuaFunction;
            LuaResult result = fun.CallFunc(petTable);
            int ret;
            result.TryGetInt(out ret, 0);
            // A result of 0 maps to None; values outside 0 to 3 cast without error to unnamed enum
            // values.
            return (PieceBagAttentionType)ret;
        }
        
        static LuaTable _RequreLuaTable(string tablePath)
        {
            LuaFunction requireFunc = Lua.LuaManager.Instance.GetLuaFunction("Import");
            LuaResult result = requireFunc.CallFunc(tablePath);
            return result.GetObject() as LuaTable;
        }


    }
}
