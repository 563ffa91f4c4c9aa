/*
 * Plain data holders for friend and user details sent to the platform, plus integer codes for
 * kinds of user-info events. String fields start as "0" and friendList starts as "[]", so unset
 * fields still hold text.
 */
using UnityEngine;
using System.Runtime.InteropServices;

namespace Client
{
    /// <summary>
    /// Sequential layout keeps the fields in declaration order when the object is marshaled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class Platform360FriendInfo
    {
        public int roleid;
        public string intimacy = "0";
        public string nexusid = "0";
        public string nexusname = "0";
    }

    [StructLayout(LayoutKind.Sequential)]
    public class Platform360UserInfo
    {
        public int professionId;
        public string profession = "0";
        public string gender = "0";
        public long power;
        public int partyId;
        public int partyRoleId;
        public string partyRoleName = "0";
        public string friendList = "[]";
    }


    /// <summary>
    /// These are static fields rather than constants, so their values can be changed at runtime.
    /// </summary>
    public class PlatformUserInfoType
    {
        public static int LOGIN = 1;
        public static int CREATE_ROLE = 2;
        public static int ROLE_LEVEL_CHANGE = 3;
        public static int ROLE_VIP_LEVEL_CHANGE = 4;
        public static int PAY_ORDER = 4;
    }
}
