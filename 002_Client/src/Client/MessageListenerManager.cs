/*
 * Turns text messages from the native platform layer into client state changes and UI, payment,
 * and Lua actions. ProcessSystemMessage splits each message into a numeric MessageID and
 * comma-separated values, then switches on the id. The login case reads the account identity from
 * a fresh SystemApi value, stores it in the shared UserLoginInfo, and notifies any open login
 * controllers. The payment cases clear Game.Instance.IsInPaying, which SystemApi's pay calls set.
 * The two Lua cases resolve a table through "System.LuaStatManager". Callers reach the single
 * instance through Instance and read HasSdk, IsLogined, FirstLogin and UserLogin afterwards.
 */
using System;
using Lua;

namespace Client
{
    using LuaInterface;

    /// <summary>
    /// 消息监听器管理器.
    /// </summary>
    public class MessageListenerManager
    {
        /// <summary>
        /// Created on first read of Instance and reused after that.
        /// </summary>
        private static MessageListenerManager _instance;
        /// <summary>
        /// Separates the values after the colon, as in "3:a,b,c". It is assigned in the static
        /// constructor, so it is already set before ProcessSystemMessage can run.
        /// </summary>
        private static readonly char _delemeter;

        /// <summary>
        /// Splits a message into its id and its value list. Only the first two pieces of that split
        /// are used.
        /// </summary>
        private static readonly char _colon;

        /// <summary>
        /// Holds the identity written by a successful login message. Because UserLoginInfo is a
        /// struct, the fields are changed in place here, and UserLogin hands out copies.
        /// </summary>
        private UserLoginInfo _user = new UserLoginInfo();

        /// <summary>
        /// Written only by the MSG_Unity_No_Sdk message. It stays false until that message arrives.
        /// </summary>
        private bool _hasSdk;
        /// <summary>
        /// Becomes true on a successful login message and false on a logout message.
        /// </summary>
        private bool _isLogined;

        /// <summary>
        /// Starts true and is cleared by the first successful login. No shown code sets it back,
        /// not even logout.
        /// </summary>
        private bool _firstLogin = true;

        /// <summary>
        /// 消息ID.
        /// </summary>
        public enum MessageID
        {
            /// <summary>
            /// 非sdk.
            /// </summary>
            MSG_Unity_No_Sdk = 0,

            /// <summary>
            /// 平台登陆
            /// </summary>
            MSG_PLATFORM_LOGIN = 1,

            /// <summary>
            /// 平台登出
            /// </summary>
            MSG_PLATFORM_LOGOUT = 2,

            /// <summary>
            /// 平台支付成功
            /// </summary>
            MSG_PLATFORM_PAY_SUCCESS = 3,

            /// <summary>
            /// 平台支付失败
            /// </summary>
            MSG_PLATFORM_PAY_FAILED = 4,

            /// <summary>
            /// 显示遮罩
            /// </summary>
            MSG_PLATFORM_SHOW_MASK = 5,

            /// <summary>
            /// 隐藏遮罩
            /// </summary>
            MSG_PLATFORM_HIDE_MASK = 6,

            /// <summary>
            /// 显示提示
            /// </summary>
            MSG_PLATFORM_SHOW_HINT = 7,

            /// <summary>
            /// 返回键按下
            /// </summary>
            MSG_PLATFORM_BACK_KEY_DOWN = 8,

            /// <summary>
            /// 活动奖励分享结果
            /// </summary>
            MSG_PLATFORM_ACTIVITY_AWARD_SHARE_RESULT = 101,

            /// <summary>
            /// 在Unity端弹出提示
            /// </summary>
            MSG_PALTFORM_MESSAGE_HINT = 102,

            /// <summary>
            /// 在Unity端调用Lua函数
            /// </summary>
            MSG_PALTFORM_CALL_LUA_FUNCTION = 103
        }

        /// <summary>
        /// The only value this class reports is Android, through UserLoginInfo.os.
        /// </summary>
        public enum OsType
        {
            Invalid  = 0,
            Ios      = 1,
            Android  = 2
        }

        /// <summary>
        /// SDK类型.依次为：恢湖，one, 360, UC.
        /// </summary>
        public enum SDKType
        {
            /// <summary>
            /// The login case casts the platform's integer GetSdkType result to this enum. A
            /// platform value of 0 becomes SDK_INVALID.
            /// </summary>
            SDK_INVALID = 0,
            SDK_Laohu = 1,
            SDK_ONE = 2,
            SDK_360 = 3,
            SDK_UC = 4,
            SDK_LINK = 5,
            SDK_LINE = 6,
            SDK_RALVILOR = 8
        }

        static MessageListenerManager()
        {
#pragma warning disable
            _delemeter = ',';
            _colon = ':';
#pragma warning restore
        }

        public MessageListenerManager()
        {
#pragma warning disable
             _user = new UserLoginInfo();
#pragma warning restore
        }

        /// <summary>
        /// Creates the instance lazily on first access. The private setter has an empty body, so
        /// any assignment to it is ignored.
        /// </summary>
        public static MessageListenerManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MessageListenerManager();
                }

                return _instance;
            }

            private set
            {
            }
        }

        /// <summary>
        /// 已经登陆的情况下的登陆信息，未登陆返回无意义的结果.
        /// </summary>
        public UserLoginInfo UserLogin
        {
            // Returns a copy of the struct, so changing the result does not change the stored
            // login. Before any login it holds default or null fields.
            get
            {
                return _user;
            }

            private set
            {
            }
        }

        public bool HasSdk
        {
            get
            {
                return _hasSdk;
            }
        }

        public bool IsLogined
        {
            get
            {
                return _isLogined;
            }
        }

        public bool FirstLogin
        {
            get
            {
                return _firstLogin;
            }
        }

        /// <summary>
        /// 处理系统消息.
        /// </summary>
        /// <param name="text">消息内容，消息格式：MsgId:value1,value2..valueN.其中,ID,为整数;</param>
        public void ProcessSystemMessage(string text)
        {
            // 分解得到MsgId:value1, value2...valueN字符串列表.
            var strparam = text.Split(_colon);
            // String.Split never returns null, so only a missing colon fails this check. For
            // example, "8" is rejected, while "8:" is accepted and gives args = [""].
            if (strparam == null || strparam.Length <= 1)
            {
                Console.WriteLine("format is invalid");
                return;
            }

            // Only the part between the first and second colon is used. For "7:a:b" the value
            // segment is "a", and ":b" is dropped.
            var paramStr = strparam[1];

            // An empty segment still gives one element, an empty string, so args[0] always exists.
            var args = paramStr.Split(_delemeter);

            // 获取MsgId
            var id = (MessageID)Convert.ToInt32(strparam[0]);
            // The id was parsed just above. Convert.ToInt32 throws on non-numeric text, and a
            // number with no matching case falls through the switch and does nothing.
            switch (id)
            {
                case MessageID.MSG_Unity_No_Sdk:
                    // Convert.ToBoolean accepts "true" or "false" in any letter case. Any other
                    // text throws FormatException.
                    _hasSdk = Convert.ToBoolean(args[0]);
                    break;
                case MessageID.MSG_PLATFORM_LOGIN:
                    if (args == null || args.Length < 1)
                    {
                        Console.WriteLine("login result field is invalid");
                        return;
                    }

                    // A "false" result changes nothing, so the previous login state and user data
                    // remain.
                    var logined = Convert.ToBoolean(args[0]);
                    if (logined)
                    {
                        // A default SystemApi is usable because each Java handle is created lazily
                        // inside this local copy. All identity fields come from the platform side.
                        var system = default(SystemApi);//目前假设登陆的都是SDK
                        _user.uid = system.GetUserID();
                        _user.pwd = "1";
                        _user.agent = system.GetAgentID();
                        _user.appid = system.GetAppID();
                        _user.sdktype = (SDKType)system.GetSdkType();
                        _user.token = system.GetToken();
                        _user.sdkName = system.GetSdkName();
                        // _isLogined still holds the old state here. A login that arrives while
                        // already logged in first returns the game to account login; by then the
                        // new identity has already been stored above.
                        if (_isLogined)
                        {
                            Game.Instance.SwitchToAccountLogin();
                        }

                        _isLogined = true;
                        _firstLogin = false;

                        // Each controller is notified only if the manager currently returns one.
                        // The absence of either controller is not an error.
                        var loginController = Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UIUserLoginController>();
                        if (loginController != null)
                        {
                            loginController.OnAccountLogin();
                        }

                        var ralvilorSwitchAccount = Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UIRalvilorSwitchAccountController>();
                        if (ralvilorSwitchAccount != null)
                        {
                            ralvilorSwitchAccount.UpdateButtonState();
                        }
                    }

                    break;

                case MessageID.MSG_PLATFORM_LOGOUT:
                    // Only the flag is cleared. _user keeps the old identity, so UserLogin still
                    // returns it after logout.
                    _isLogined = false;
                    Game.Instance.SwitchToAccountLogin();
                    break;
                case MessageID.MSG_PLATFORM_PAY_SUCCESS:
                    // The flag is cleared before validation, so even a malformed success message
                    // ends the paying state that SystemApi.PayOrder set.
                    Game.Instance.IsInPaying = false;
                    if (args == null || args.Length < 3)
                    {
                        Console.WriteLine("pay result field is invalid");
                        return;
                    }
                    else
                    {
                        var rechargeRecord = new LanraRel.Bean.RechargeRecordOrder();
                        rechargeRecord.gameOrderId = args[0];
                        rechargeRecord.platformOrderId = args[1];
                        // Example: "3:G1,P9,600" gives game order "G1", platform order "P9", and
                        // cash 600. Non-numeric cash throws.
                        rechargeRecord.cash = Convert.ToInt32(args[2]);

                        if (UserLogin.sdktype == SDKType.SDK_UC)
                        {
                            // UC amounts are scaled by 100, so 600 becomes 60000 before the record
                            // is sent. The check uses the sdktype stored by the last login.
                            rechargeRecord.cash *= 100;
                        }

                        GameLanraRelManager.Instance.SendDirect(rechargeRecord);

                        Console.WriteLine("MessageListenerManager.MSG_PLATFORM_PAY_SUCCESS, orderId={0}, transactionId={1}", args[0], args[1]);
                    }

                    break;
                case MessageID.MSG_PLATFORM_PAY_FAILED:
                    Game.Instance.IsInPaying = false;

                    Console.WriteLine("MessageObiection.MSG_PLATFORM_PAY_FAILED");
                    break;

                case MessageID.MSG_PLATFORM_SHOW_MASK:
                    Console.WriteLine("MessageObiection.MSG_PLATFORM_SHOW_MASK");
                    // Passes only the first value, so "5:a,b" passes "a".
                    UI.UIMask.Show(args[0]);
                    break;

                case MessageID.MSG_PLATFORM_HIDE_MASK:

                    Console.WriteLine("MessageObiection.MSG_PLATFORM_HIDE_MASK");
                    UI.UIMask.Hide();

                    break;

                case MessageID.MSG_PLATFORM_SHOW_HINT:
                    // Shows the whole value segment, commas included. For example, "7:a,b" shows
                    // "a,b", while message 102 would show only "a".
                    UI.MessageHint.Show(strparam[1]);
                    break;

                case MessageID.MSG_PLATFORM_BACK_KEY_DOWN:
                    Console.WriteLine("MessageObiection.MSG_PLATFORM_BACK_KEY_DOWN");

                    Game.Instance.ProcessBackKeyDown();
                    break;
                case MessageID.MSG_PLATFORM_ACTIVITY_AWARD_SHARE_RESULT:
                    {
                        var suc = Convert.ToBoolean(args[0]);

                        // Calls GetInstance on the LuaStatManager entry and expects a table back.
                        // If the result is not a table, the call is skipped without logging.
                        var luaStatFunc = Lua.LuaManager.Instance.GetLuaFunction("System.LuaStatManager")
                            .CallFunc("GetInstance");

                        var luaCenter = luaStatFunc.GetObject() as LuaTable;
                        if (luaCenter != null)
                        {
                            var luaFunc = luaCenter.GetFunction("OnFacebookResult");
                            if (luaFunc != null)
                            {
                                // Lua receives 1 for success and 2 for failure.
                                luaFunc.CallAction(luaCenter, (false == suc) ? 2 : 1);
                            }
                        }
                    }

                    break;

                case MessageID.MSG_PALTFORM_MESSAGE_HINT:
                    if (1 <= args.Length)
                    {
                        var message = args[0];
                        // An empty first value is not shown and only produces a warning.
                        if (false == string.IsNullOrEmpty(message))
                        {
                            UI.MessageHint.Show(message);
                        }
                        else
                        {
                            Console.Warning.WriteLine("MessageListenerManager.ProcessSystemMessage Args[0] is null or empty,return!");
                        }
                    }

                    break;

                case MessageID.MSG_PALTFORM_CALL_LUA_FUNCTION:
                    {
                        // Messages with fewer than two values are ignored without any log.
                        if (2 <= args.Length)
                        {
                            var luaTableName = args[0];
                            var luaTableFuncName = args[1];

                            var luaFunc = LuaManager.Instance.GetLuaFunction("System.LuaStatManager");
                            // Passes args[0] to the LuaStatManager entry, where the share case
                            // passes "GetInstance". The result must be a non-null LuaTable.
                            var luaTableObj = luaFunc.CallFunc(luaTableName).GetObject();
                            if (null != luaTableObj)
                            {
                                var luaTable = luaTableObj as LuaTable;
                                if (null != luaTable)
                                {
                                    var luaTableFunc = luaTable.GetFunction(luaTableFuncName);
                                    if (null != luaTableFunc)
                                    {
                                        // Exactly two values call the function with only the
                                        // table. Three or more values pass args[2] as a single
                                        // string argument and ignore the rest. For example,
                                        // "103:T,F,x,y" calls F with T and "x". Commas cannot
                                        // appear inside an argument because they split values.
                                        if (2 == args.Length)
                                        {
                                            luaTableFunc.CallAction(luaTable);
                                            Console.WriteLine("The unity lua function:{0} has been called!", luaTableFuncName);
                                        }
                                        else
                                        {
                                            var strVal = args[2];
                                            luaTableFunc.CallAction(luaTable, strVal);
                                            Console.WriteLine("The unity lua function:{0} has been called! the size of paramlist:{1}", luaTableFuncName, strVal);
                                        }
                                    }
                                    else
                                    {
                                        Console.Warning.WriteLine("The function info from unity is can't find luafunc! function name:{0} in table name:{1}", luaTableFuncName, luaTableName);
                                    }
                                }
                                else
                                {
                                    Console.Warning.WriteLine("The luatable is not table! name:{0}", luaTableName);
                                }
                            }
                            else
                            {
                                Console.Warning.WriteLine("The table name is not found in lua! name:{0}", luaTableName);
                            }
                        }
                    }

                    break;
            }
        }
        
        /// <summary>
        /// 用户登陆结构信息.
        /// </summary>
        public struct UserLoginInfo
        {
            public string uid;
            public string pwd;
            public string token;
            public string agent;
            public string appid;
            public SDKType sdktype;
            public string sdkName;

            /// <summary>
            /// Always reports Android, whatever device the code runs on.
            /// </summary>
            public int os
            {
                get { return (int)OsType.Android; }
            }
        }
    }
}
