/*
 * Wraps static methods of two Android Java classes, loaded through Unity's AndroidJavaClass,
 * behind the ISystemApi interface. One class handles the platform SDK (login, payment, user info,
 * sharing, and app lifecycle hints), and a second handles checks for emulator processes and
 * packages. Both handles are created lazily by private properties, so a default struct value is
 * ready to use. Most wrappers call Java only when the handle is non-null and otherwise return
 * empty or zero results or log an error. The pay calls set Game.Instance.IsInPaying, and
 * MessageListenerManager clears it when the platform reports the payment result.
 */
using UnityEngine;

namespace Client
{
    using System.Text;

    /// <summary>
    /// Handles live in each struct value. A copy made before first use builds its own handles, and
    /// a copy made after shares the same references.
    /// </summary>
    public struct SystemApi : System.IDisposable, ISystemApi
    {
        private static bool _platformInited;

        /// <summary>
        /// Filled by JavaClassMain on first use.
        /// </summary>
        private AndroidJavaClass _javaClassMain;
        /// <summary>
        /// Filled by AntiCheat on first use. The cheat checks are the only code that uses it.
        /// </summary>
        private AndroidJavaClass _antiCheat;

        /// <summary>
        /// Releases the main handle only if one was created. Copies holding the same reference are
        /// affected too.
        /// </summary>
        public void Dispose()
        {
            if (_javaClassMain != null)
            {
                _javaClassMain.Dispose();
            }
        }

        //添加游戏中的obj对象
        public void AddListenerGameObject(string name)
        {
            // Because JavaClassMain creates the handle on demand, this check skips the call only
            // if that getter yields null.
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("AddListenerGameObject", name);
            }
        }

        //开启充值接口
        public void PayOrder(string goodId, int goodNum, int serverId, int areaId, long roleId, long money,
            string uuidString, string desc, string url, string platformAccountId, string orderParamSign)
        {
            // User info is submitted before the null check, so it runs even when the Java call is
            // skipped. IsInPaying is set only when the call goes through.
            AndroidUtil.SubmitUserInfo(PlatformUserInfoType.PAY_ORDER);
            if (JavaClassMain != null)
            {
                Game.Instance.IsInPaying = true;

                //调用java的接口
                JavaClassMain.CallStatic("PayOrder", goodId, goodNum, serverId, areaId, roleId, money,
                    uuidString, desc, url, platformAccountId, orderParamSign);
            }
        }

        // 开启充值接口
        public void RalvilorPayOrder(int serverId, long roleId)
        {
            // Follows the same order as PayOrder but sends only the server and role ids.
            AndroidUtil.SubmitUserInfo(PlatformUserInfoType.PAY_ORDER);
            if (JavaClassMain != null)
            {
                Game.Instance.IsInPaying = true;

                // 调用java的接口
                JavaClassMain.CallStatic("RalvilorPayOrder", serverId, roleId);
            }
        }

        /// <summary>
        /// Forwards both integers unchanged to Java.
        /// </summary>
        public void ShowHealthyGameAdvice(int delay, int life)
        {
            if (JavaClassMain != null)
            {
                //调用java的接口
                JavaClassMain.CallStatic("ShowHealthyGameAdvice", delay, life);
            }
        }

        public void DestroySplash()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("DestroySplash");
            }
        }

        public string GetSdkName()
        {
            // Returns an empty string when no handle is available. The string getters below follow
            // the same pattern.
            var username = string.Empty;
            if (JavaClassMain != null)
            {
                username = JavaClassMain.CallStatic<string>("GetSdkName");
            }

            return username;
        }

        // 友盟埋点事件处理
        public void MobclickEvent(string eventid)
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("MobclickEvent",eventid);
            }
        }

        public void Login()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("Login");
            }
        }

        public void Logout()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("SDKLogout");
            }
        }

        //得到登录的uid
        public string GetUserID()
        {
            // Its result becomes UserLoginInfo.uid when a login message succeeds.
            var username = string.Empty;
            if (JavaClassMain != null)
            {
                username = JavaClassMain.CallStatic<string>("GetUserID");
            }

            return username;
        }

        public string GetToken()
        {
            var username = string.Empty;
            if (JavaClassMain != null)
            {
                username = JavaClassMain.CallStatic<string>("GetToken");
            }

            return username;
        }

        public string GetAgentID()
        {
            var username = string.Empty;
            if (JavaClassMain != null)
            {
                username = JavaClassMain.CallStatic<string>("GetAgentID");
            }

            return username;
        }

        public string GetAppID()
        {
            var username = string.Empty;
            if (JavaClassMain != null)
            {
                username = JavaClassMain.CallStatic<string>("GetAppID");
            }

            return username;
        }

        public int GetSdkType()
        {
            // Returns 0 when no handle is available. When cast to SDKType, 0 becomes SDK_INVALID.
            var username = 0;
            if (JavaClassMain != null)
            {
                username = JavaClassMain.CallStatic<int>("GetSdkType");
            }

            return username;
        }

        //发送日志到后台
        public void reportCustomizedException(int type, string message, string exception)
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("reportCustomizedException", message, exception);
            }
        }

        /// <summary>
        /// Has no null check or fallback. The result is whatever string the Java method returns.
        /// </summary>
        public string Install(string apkFileName)
        {
            //注意返回值
            return JavaClassMain.CallStatic<string>("Install", apkFileName);
        }

        public long GetAvailableDiskMemory()
        {
            // Returns 0 when the handle is missing, the same value as a full disk.
            long availableSize = 0;
            if (JavaClassMain != null)
            {
                availableSize = JavaClassMain.CallStatic<long>("GetAvailableDiskMemory");
            }

            return availableSize;
        }

        // 检查模拟器进程
        public bool CheckCheatProcess(string[] processNameArray)
        {
            // Joins names with a trailing comma. For example, ["a","b"] becomes "a,b,", and an
            // empty array becomes "". A null array throws.
            var processListString = new StringBuilder();
            for (var i = 0; i < processNameArray.Length; i++)
            {
                processListString.Append(processNameArray[i]).Append(",");
            }

            // Uses the separate anti-cheat class, with no null check before the call.
            return AntiCheat.CallStatic<bool>("checkProcess", processListString.ToString());
        }

        // 检查模拟器包名
        public bool CheckCheatPackage(string[] packageNameArray)
        {
            // Builds the same comma-terminated list format as CheckCheatProcess.
            var packageListString = new StringBuilder();
            for (var i = 0; i < packageNameArray.Length; i++)
            {
                packageListString.Append(packageNameArray[i]).Append(",");
            }

            return AntiCheat.CallStatic<bool>("checkPackage", packageListString.ToString());
        }

        /// <summary>
        /// 定时重启app.
        /// </summary>
        public void ScheduleRestartApplication()
        {
            // This and the void wrappers below forward to Java when the handle exists and
            // otherwise write the same error line.
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("ScheduleRestartApplication");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void OnPressBackKey()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("OnPressBackKey");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        /// <summary>
        /// 是否是模拟器环境.
        /// </summary>
        public bool IsSimulator()
        {
            // Returns false when the handle is missing, so an unavailable handle is reported as
            // "not an emulator".
            if (JavaClassMain != null)
            {
                return JavaClassMain.CallStatic<bool>("IsSimulator");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
                return false;
            }
        }

        /// <summary>
        /// Forwards all ten arguments in the order given. zoneId is the only integer among the user
        /// fields.
        /// </summary>
        public void SubmitUserInfo(int userInfoType, string roleId, string roleName, string level, int zoneId,
            string zoneName, string partyName, string balance, string vip, string roleCreateTime)
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("SubmitUserInfo", userInfoType, roleId, roleName, level, zoneId, zoneName,
                    partyName, balance, vip, roleCreateTime);
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void SyncUserInfo(string userInfoJson, string friendlist)
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("SyncUserInfo", userInfoJson, friendlist);
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void InitPlatform()
        {
        }

        public void SetElevate(int elevate)
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("SetElevate", elevate);
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void OnResLoading()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("OnResLoading");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void OnResLoaded()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("OnResLoaded");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void EnterMainCity()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("EnterMainCity");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void SwitchRole()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("SwitchRole");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void SwitchServer()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("SwitchServer");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void OpenSettings()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("OpenSettings");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void LoginBeforeAdsWall()
        {
            if (JavaClassMain != null)
            {
                // Both ads-wall methods call the same Java method, passing true here and false in
                // LoginAfterAdsWall.
                JavaClassMain.CallStatic("SetLoginBeforeAdsWall", true);
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void LoginAfterAdsWall()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("SetLoginBeforeAdsWall", false);
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        //Facebook 分享

        public void SetFacebookShareParam(string shareLinkUrl, string sharePictureUrl, string shareCaption,
            string shareDescription)
        {
            // Sets the share parameters on the Java side. FacebookShare and FacebookShareGetPet
            // then take no arguments.
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("SetFacebookShareParam", shareLinkUrl, sharePictureUrl, shareCaption,
                    shareDescription);
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        //Facebook 分享
        public void FacebookShare()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("FacebookShare");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void FacebookShareGetPet()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("FacebookShareGetPet");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        //联系我们

        public void CountactUs()
        {
            if (JavaClassMain != null)
            {
                // The Java method name differs from the C# name.
                JavaClassMain.CallStatic("StartContactUs");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void OpenWebsit()
        {
            if (JavaClassMain != null)
            {
                JavaClassMain.CallStatic("OpenWebPage");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        public void ActivityAwardShare()
        {
            if (JavaClassMain != null)
            {
                // The result comes back later as message 101, which MessageListenerManager
                // forwards to Lua as 1 for success or 2 for failure.
                JavaClassMain.CallStatic("ActivityAwardShare");
            }
            else
            {
                Console.Error.WriteLine("SystemApi.ScheduleRestartApplication():JavaClassMain is null!");
            }
        }

        /// <summary>
        /// 获取得到AndroidJavaClass.
        /// </summary>
        private AndroidJavaClass JavaClassMain
        {
            get
            {
                // Creates the handle on first access. The assignment persists only in the struct
                // value the property was read on.
                if (_javaClassMain == null)
                {
                    _javaClassMain = new AndroidJavaClass("com.unisdk.unityplugin.GameSDK");
                }

                return _javaClassMain;
            }
        }

        private AndroidJavaClass AntiCheat
        {
            get
            {
                // Created lazily in the same way as JavaClassMain, for the anti-cheat Java class.
                if (_antiCheat == null)
                {
                    _antiCheat = new AndroidJavaClass("com.unity3d.player.AntiCheat");
                }

                return _antiCheat;
            }
        }
    }
}
