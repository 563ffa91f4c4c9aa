// Stand-in for the game's Android SDK glue (Java class com.unisdk.unityplugin.GameSDK) on a device
// that has no platform SDK: no account, no store. Answers reach the game as Java's do, by a message
// to the listener object's SystemMessageHandler ("id:values"). A purchase answers unpaid (4);
// only a test that sets Paid gets a paid answer (3: order, platform order, amount).
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("Tests")]

public static class GameSDK
{
    /// <summary>Set only by tests: the next purchases are paid.</summary>
    internal static bool Paid;

    static string _listener;
    static int _platformOrders;

    static void Answer(string text)
    {
        GameObject listener = GameObject.Find(_listener);
        if (listener != null)
        {
            listener.SendMessage("SystemMessageHandler", text, SendMessageOptions.DontRequireReceiver);
        }
    }

    public static void AddListenerGameObject(string name) { _listener = name; }

    public static void PayOrder(string goodId, int goodNum, int serverId, int areaId, long roleId, long money,
        string uuidString, string desc, string url, string platformAccountId, string orderParamSign)
    {
        Answer(Paid ? "3:" + uuidString + "," + "P" + ++_platformOrders + "," + money : "4:");
    }

    public static void RalvilorPayOrder(int serverId, long roleId) { Answer("4:"); }

    public static int GetSdkType() { return 0; }
    public static string GetSdkName() { return string.Empty; }
    public static string GetUserID() { return string.Empty; }
    public static string GetToken() { return string.Empty; }
    public static string GetAgentID() { return string.Empty; }
    public static string GetAppID() { return string.Empty; }
    public static bool IsSimulator() { return false; }
    public static string Install(string apkFileName) { return string.Empty; }
    public static long GetAvailableDiskMemory() { return new DriveInfo(Application.persistentDataPath).AvailableFreeSpace; }

    public static void Login() { }
    public static void SDKLogout() { }
    public static void ShowHealthyGameAdvice(int delay, int life) { }
    public static void DestroySplash() { }
    public static void MobclickEvent(string eventid) { }
    public static void reportCustomizedException(string message, string exception) { }
    public static void ScheduleRestartApplication() { }
    public static void OnPressBackKey() { }
    public static void SubmitUserInfo(int userInfoType, string roleId, string roleName, string level, int zoneId,
        string zoneName, string partyName, string balance, string vip, string roleCreateTime) { }
    public static void SyncUserInfo(string userInfoJson, string friendlist) { }
    public static void SetElevate(int elevate) { }
    public static void OnResLoading() { }
    public static void OnResLoaded() { }
    public static void EnterMainCity() { }
    public static void SwitchRole() { }
    public static void SwitchServer() { }
    public static void SetLoginBeforeAdsWall(bool before) { }
    public static void SetFacebookShareParam(string shareLinkUrl, string sharePictureUrl, string shareCaption, string shareDescription) { }
    public static void FacebookShare() { }
    public static void FacebookShareGetPet() { }
    public static void StartContactUs() { }
    public static void OpenWebPage() { }
    public static void OpenSettings() { }
    public static void ActivityAwardShare() { }
}
