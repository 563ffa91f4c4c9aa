/*
 * Connects network protocol handling between C# and Lua scripts. Init must run first: it looks up
 * the lua_process_net table, caches three of its functions and runs the table's manual protocol
 * registration once. isLuaBean, parseLuaBean and luaBeanOnProcess then call the cached functions
 * to decide whether a type id is handled in Lua, turn raw bytes into a Lua object, and deliver
 * that object. For sending, sendLuaBean turns a digit-pair string from Lua into bytes, wraps them
 * in a LuaBean and sends it directly. updateAllLuaProtocol records type ids in
 * NetManager.luaProcotolIds.
 */
using System;
using LanraRel;
using LanraRel.Bean;
using Lua;
using LuaInterface;
using UnityEngine;

namespace LanraRel {
    [Lua.Wrappable]
    public class NetLuaInterface {
        #region Lua端方法
        // 预加载Lua协议列表
        private static LuaTable _luaProcessNet;
        // 判断是否是Lua协议
        private static LuaFunction _isLuaProcessFunction;
        // 解析LuaBean
        private static LuaFunction _parseLuaBeanFunction;
        // 收到LuaBean
        private static LuaFunction _onProcessLuaBeanFunction;
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init() {
            _luaProcessNet = Lua.LuaManager.Instance.GetLuaTable("lua_process_net");
            // Without the table the cached functions stay null, and isLuaBean then returns false
            // for every id.
            if (_luaProcessNet == null) {
                global::Console.Error.WriteLine("lua_process_net_empty_tips");
                return;
            }

            // 查找三个函数
            _isLuaProcessFunction = _luaProcessNet["is_lua_bean_process"] as LuaFunction;
            _parseLuaBeanFunction = _luaProcessNet["parse_lua_bean"] as LuaFunction;
            _onProcessLuaBeanFunction = _luaProcessNet["lua_bean_on_process"] as LuaFunction;
            // 初始化手动添加的Lua
            LuaFunction luaFunc = _luaProcessNet["manual_add_lua_protocol_func"] as LuaFunction;
            // Runs only after the three lookups above, so Lua's manual registration can rely on
            // the table being loaded.
            luaFunc.CallAction();
        }

        public static bool Execute(string filename) {
            return true;
        }

        /// <summary>
        /// 是否是Lua的协议
        /// </summary>
        /// <param name="typeId">协议id</param>
        public static bool isLuaBean(int typeId) {
            if (_isLuaProcessFunction != null) {
                // False is the fallback value passed to GetBoolean when reading the Lua result.
                return _isLuaProcessFunction.CallFunc(typeId).GetBoolean(false);
            }

            return false;
        }

        public static object parseLuaBean(int typeId, OctetsStream os, int maxLen) {
            // Passes the stream's bytes and the length limit to Lua. C# treats the returned object
            // as opaque, and LuaHandler only hands it back to luaBeanOnProcess.
            object luaBean = _parseLuaBeanFunction.CallFunc(typeId,os.getBytes(),maxLen).GetObject();

            return luaBean;
        }

        public static void luaBeanOnProcess(object luaBean) {
            _onProcessLuaBeanFunction.CallAction(luaBean);
        }

        /// <summary>
        /// 解析一个lua测试包并输出
        /// </summary>
        public static void sendLuaBeanTest() {
            LuaFunction getBeanTest = Lua.LuaManager.Instance.GetLuaFunction("manual_add_lua_protocol_func");
            string beanOs = getBeanTest.CallFunc().GetString(string.Empty);
            // Decodes the string the same way sendLuaBean does, unmarshals the bytes as a
            // SyncRoleBag, and writes the bag and the character-byte count to the error console.
            byte[] oSByte = System.Text.Encoding.Default.GetBytes(beanOs);
            byte[] realByte = new byte[oSByte.Length / 2];
            for (int i = 0; i < oSByte.Length / 2; i++) {
                realByte[i] = (byte)((oSByte[2* i] % 16) * 16 + (oSByte[2*i+1] % 16));
            }

            SyncRoleBag bag = new SyncRoleBag();
            OctetsStream os = new OctetsStream(realByte);
            bag.unmarshal(os);
            global::Console.Error.WriteLine(bag);
            global::Console.Error.WriteLine(oSByte.Length);
        }

        public static void sendLuaBean(string beanOs,int size,int beanType,int pIndex) {
            byte[] oSByte = System.Text.Encoding.Default.GetBytes(beanOs);
            byte[] realByte = new byte[oSByte.Length / 2];
            // Each pair of characters becomes one byte from the low four bits of each character
            // byte. For example, "3" then "7" gives (0x33%16)*16 + (0x37%16) = 3*16 + 7 = 55. With
            // an odd length, the last character is dropped.
            for (int i = 0; i < oSByte.Length / 2; i++) {
                realByte[i] = (byte)((oSByte[2 * i] % 16) * 16 + (oSByte[2 * i + 1] % 16));
            }
            OctetsStream os = new OctetsStream(realByte);
            // The wrapped object is null and returnType is 0. The decoded bytes travel in os with
            // the caller's type, size and pIndex.
            LuaBean bean = new LuaBean(null,os,beanType,size,0,pIndex);
            Client.GameLanraRelManager.Instance.SendDirect(bean);
        }

        public static void updateAllLuaProtocol(int ptype) {
            // Marks ptype as a Lua-handled protocol id in NetManager's shared static table.
            NetManager.luaProcotolIds.Add(ptype,true);
        }
    }
}
