/*
 * Connects in-game purchases to the platform SDK layer, branching on the SDK type of the logged-in
 * user. For SDK_360, GetSdkName returns a fixed name and PayOrder sends a GameTest message
 * straight to the game server with the amount divided by 100. Every other SDK type asks SystemApi
 * for its name and pays through SystemApi.PayOrder, passing role, server and a charge URL built
 * from config. IsContractWindowClosed is a shared static flag that nothing here reads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LanraRel;
using LanraRel.Bean;
using Client.Account;
using Unique;

namespace Client
{

[Lua.WrappableAttribute]
    public static class GameChargeUtility
    {
        public static bool IsContractWindowClosed = false;

        public static string GetSdkName()
        {
            string sdkName = string.Empty;
            SystemApi sysAPi = new SystemApi();
            if (MessageListenerManager.Instance.UserLogin.sdktype == MessageListenerManager.SDKType.SDK_360)
            {
                sdkName = "360";
            }
            else
            {
                sdkName = sysAPi.GetSdkName();
            }
            return sdkName;
        }

        public static void PayOrder(string goodId, int goodNum, long money, string uuidString, string desc, string platformAccountId, string orderParamSign)
        {
            MessageListenerManager.UserLoginInfo user = MessageListenerManager.Instance.UserLogin;
            if (MessageListenerManager.SDKType.SDK_360 == user.sdktype)
            {
                List<string> args = new List<string>();
                args.Add("test_1taste2014");
                // Integer division drops the remainder, so money 1999 is sent as "19".
                args.Add((money / 100L).ToString());
                args.Add(uuidString);
                List<string> stringList = args;
                GameTest cGameTest = new GameTest();
                cGameTest.arg = stringList;
                GameLanraRelManager.Instance.SendDirect(cGameTest);
                return;
            }
            else
            {
                long roleId = AccountManager.Instance.CurrentRole.SelectedRoleId;
                int serverId = (int)Client.Account.AccountManager.Instance.GameServerId;
                // type is always passed as 0.
                int type = 0;
                MessageListenerManager.SDKType ntp = MessageListenerManager.Instance.UserLogin.sdktype;
                // For SDK_UC the amount is divided by 100 before logging and payment, so 600
                // becomes 6.
                if (MessageListenerManager.SDKType.SDK_UC == ntp)
                {
                    money = money / 100L;
                }

                SystemApi sysApi = new SystemApi();
                string charegUrl = string.Empty;
                // SDK_ONE gets an empty charge URL. Other SDKs fill the ChargeURL format from
                // config with the charge IP as {0} and the port as {1}.
                if (MessageListenerManager.SDKType.SDK_ONE != ntp)
                {
                    string fmt = ConfigFileTools.Instance.ConfigFile.ChargeURL;
                    string ip = AccountManager.Instance.ChargeIp;
                    int port = AccountManager.Instance.ChargePort;
                    charegUrl = string.Format(fmt, ip, port);
                }
                Console.WriteLine(string.Format("Charge url : {0},  sync goodId: {1}, goodNum: {2}, serviceId: {3}, type: {4}, roleId: {5}, money: {6}, order: {7}, desc: {8}, sdkAccountId: {9}, orderParamSign : {10} ", charegUrl, goodId, goodNum, serverId, type, roleId, money, uuidString, desc, platformAccountId, orderParamSign));
            sysApi.PayOrder(goodId, goodNum, serverId, type, roleId, money, uuidString, desc, charegUrl, platformAccountId, orderParamSign);
        }
    }

    /// <summary>
    /// Application.Quit has no effect when running inside the Unity editor.
    /// </summary>
    public static void Quit()
    {
        Application.Quit();
    }
}
}
