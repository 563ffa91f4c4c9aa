/*
 * A static bridge from C# to an Android Java plugin class for push notifications, covering debug
 * mode, creating the push agent, foreground display and local message scheduling. The private
 * native wrappers carry the Conditional attribute, so calls to them are dropped unless
 * UNITY_ANDROID_NOT_EDITOR is defined, and the public methods then do nothing.
 * RefreshNotifications instead hands control to a Lua module that rebuilds the push message list.
 */
using UnityEngine;
using System;
using System.Diagnostics;
// 友盟消息推送，暂时只有安卓
public static class UMengMessage
{
    static AndroidJavaClass _javaClass = null;
    /// <summary>
    /// Created on first use and reused after that; only the Android-only wrappers touch it, so
    /// builds without the symbol never construct it.
    /// </summary>
    static AndroidJavaClass _JavaClass
    {
        get
        {
            if (_javaClass == null)
                _javaClass = new AndroidJavaClass("com.up.plugins.UpPlugin");
            return _javaClass;
        }
    }
    #region Native Method
    /// <summary>
    /// 设置为调试模式
    /// </summary>
    /// <param name="isDebug"></param>
    [Conditional("UNITY_ANDROID_NOT_EDITOR")]
    private static void _AndroidSetDebugMode(bool isDebug)
    {
        _JavaClass.CallStatic("SetDebugMode", isDebug);
    }
    /// <summary>
    /// 推送消息通知创建
    /// </summary>
    [Conditional("UNITY_ANDROID_NOT_EDITOR")]
    private static void _AndroidCreatPushAgent()
    {
        _JavaClass.CallStatic("CreatPushAgent");
    }
    /// <summary>
    /// 设置应用进行前台消息通知
    /// </summary>
    [Conditional("UNITY_ANDROID_NOT_EDITOR")]
    private static void _AndroidSetNotificaitonOnForeground(bool isShow)
    {
        _JavaClass.CallStatic("SetNotificaitonOnForeground", isShow);
    }
    /// <summary>
    /// 设置本地推送消息
    /// 消息声明周期默认是已发送一天，不能保证推送消息的准确时间，消息的实际接收时间是到达该时间点后的某个时间点
    /// </summary>
    [Conditional("UNITY_ANDROID_NOT_EDITOR")]
    private static void _AndroidSetLocalMessage(string umengLocalJsonString)
    {
        _JavaClass.CallStatic("SetLocalMessage", umengLocalJsonString);
    }
    #endregion
    #region Public Method
    /// <summary>
    /// 设置为调试模式
    /// </summary>
    /// <param name="isDebug"></param>
    public static void SetDebugMode(bool isDebug)
    {
        _AndroidSetDebugMode(isDebug);
    }
    /// <summary>
    /// 推送消息通知创建
    /// </summary>
    public static void CreatPushAgent()
    {
        // A new agent starts with foreground notifications turned off; a later
        // SetNotificaitonOnForeground(true) is needed to show them while the app is open.
        _AndroidCreatPushAgent();
        SetNotificaitonOnForeground(false);
    }
    /// <summary>
    /// 设置应用进行前台消息通知
    /// </summary>
    public static void SetNotificaitonOnForeground(bool isShow)
    {
        _AndroidSetNotificaitonOnForeground(isShow);
    }
    /// <summary>
    /// 设置本地推送消息
    /// 消息声明周期默认是已发送一天，不能保证推送消息的准确时间，消息的实际接收时间是到达该时间点后的某个时间点
    /// </summary>
    public static void SetLocalMessage(string umengLocalJsonString)
    {
        _AndroidSetLocalMessage(umengLocalJsonString);
    }
    /// <summary>
    /// 刷新身上的活动提示
    /// </summary>
    public static void RefreshNotifications()
    {
        try
        {
            var player = Client.PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (player == null)
            {
                return;
            }

            // A year of 1 or less matches the default DateTime value, so nothing is scheduled
            // before the game clock has a synced time.
            var year = Client.GameSyncTimeManager.Instance.GetSyncDateTime().Year;
            if (year <= 1)
            {
                return;
            }

            // Each lookup along the chain from GetModule to AddPushMessageList returns quietly
            // when missing, so an absent Lua module leaves notifications untouched.
            var luaFunc = Lua.LuaManager.Instance.GetLuaFunction("GetModule");
            if (luaFunc == null)
            {
                return;
            }
            var backTable = luaFunc.CallFunc("UMengMessage/UMengMessageMgr").GetObject() as LuaInterface.LuaTable;
            if (backTable == null)
            {
                return;
            }
            var funcAddPushMessageList = backTable.GetFunction("AddPushMessageList");
            if (funcAddPushMessageList == null)
            {
                return;
            }
            funcAddPushMessageList.CallAction();
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("UMengMessage.RefreshNotifications Error:" + e.ToString());
        }
    }
    #endregion
}
