/*
 * Collects device, account and character data in static helpers and passes it to native Android
 * code through SystemApi and AndroidJavaClass static calls. Emulator detection reads SystemInfo
 * once, runs three checks in order and caches the verdict behind an init flag. User-info
 * submission gathers role, zone, guild, currency and VIP values from the account, player and Lua
 * guild managers. It skips the send for non-pay events when the role has no creation time, and for
 * the SDK_360 login type it first syncs a profile and friend list as JSON. Package name and
 * version code are fetched from the launcher activity and cached in static fields, and RecordEvent
 * reports each event name at most once using PlayerPrefs.
 */
using System;
using System.Text.RegularExpressions;
using Client.Account;
using Client.Character;
using LanraRel.Bean;
using LuaInterface;
using Metadata;
using UnityEngine;

namespace Client
{
	internal class AndroidUtil
	{
		/// <summary>
		/// Cached verdict of CheckIsAndroidSimulator; it only holds a real result once
		/// _isAndroidSimulatorInited is true.
		/// </summary>
		private static bool _isAndroidSimulator;
		/// <summary>
		/// Snapshots of SystemInfo taken by CheckIsAndroidSimulator; off Android, or before that
		/// check runs, they keep these defaults, so the individual Get checks see empty values.
		/// </summary>
		private static string deviceModel = string.Empty;
		private static int processorCount;
		private static int systemMemorySize;
		private static string graphicsDeviceName = string.Empty;
		private static string graphicsDeviceVendor = string.Empty;
		private static bool _isAndroidSimulatorInited;
		public static bool needSubmitLoginInfo;
		/// <summary>
		/// Event names meant for RecordEvent, which reports each name at most once.
		/// </summary>
		public static string EVENT_UNPACK_START = "resource_unpack_start";
		public static string EVENT_UNPACK_COMPLETED = "resource_unpack_completed";
		public static string EVENT_DOWNLOAD_RESOURCE_START = "resource_download_start";
		public static string EVENT_DOWNLOAD_RESOURCE_COMPLETED = "resource_download_completed";
		/// <summary>
		/// Empty means not fetched yet; GetPackageName fills it on the first non-empty result.
		/// </summary>
		private static string _packageName = string.Empty;
		/// <summary>
		/// -1 marks not fetched yet; GetAndroidVersionCode treats any value of 1 or more as cached.
		/// </summary>
		private static int _androidVersionCode = -1;

		/// <summary>
		/// Copies the device properties into the static fields, then tries the three checks in
		/// order and returns true at the first hit, logging which one matched. On other platforms
		/// it returns false without reading SystemInfo.
		/// </summary>
		private static bool CheckIsAndroidSimulator()
		{
			if (Unique.os.isAndroid)
			{
				AndroidUtil.deviceModel = SystemInfo.deviceModel;
				AndroidUtil.processorCount = SystemInfo.processorCount;
				AndroidUtil.systemMemorySize = SystemInfo.systemMemorySize;
				AndroidUtil.graphicsDeviceName = SystemInfo.graphicsDeviceName;
				AndroidUtil.graphicsDeviceVendor = SystemInfo.graphicsDeviceVendor;
				if (AndroidUtil.GetIsQMAndroid())
				{
					Console.WriteLine("GetIsQMAndroid is true");
					return true;
				}
				if (AndroidUtil.GetIsSinaAndroid())
				{
					Console.WriteLine("GetIsSinaAndroid is true");
					return true;
				}
				if (AndroidUtil.GetIsXYAndroid())
				{
					Console.WriteLine("GetIsXYAndroid is true");
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Matches one model name after whitespace is stripped and case is folded, then flags it
		/// only when its hardware differs from a fixed profile. Example: model "Okki" with 8 cores,
		/// or with 4 cores and 1536 MB, gives true; with 4 cores and 2048 MB it gives false.
		/// </summary>
		private static bool GetIsQMAndroid()
		{
			if (!string.IsNullOrEmpty(AndroidUtil.deviceModel))
			{
				// The pattern removes every run of whitespace, so spacing inside the model name
				// does not affect the comparison.
				string value = Regex.Replace(AndroidUtil.deviceModel, "(?i)\\s+", delegate(Match v)
				{
					return string.Empty;
				}).ToLowerInvariant();
				if (value == "okki")
				{
					if (AndroidUtil.processorCount != 4 || AndroidUtil.systemMemorySize < 2048)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Leaves the decision to the native side; a new SystemApi instance is created on each
		/// call.
		/// </summary>
		private static bool GetIsXYAndroid()
		{
			return new SystemApi().IsSimulator();
		}

		/// <summary>
		/// Flags the device when the graphics device name or its vendor, with whitespace removed
		/// and lowercased, contains a fixed marker substring; an empty name falls through to the
		/// vendor test.
		/// </summary>
		private static bool GetIsSinaAndroid()
		{
			if (!string.IsNullOrEmpty(AndroidUtil.graphicsDeviceName))
			{
				string deviceName = Regex.Replace(AndroidUtil.graphicsDeviceName, "(?i)\\s+", delegate(Match v)
				{
					return string.Empty;
				}).ToLowerInvariant();
				if (deviceName.Contains("bluestacks"))
				{
					return true;
				}
			}
			if (!string.IsNullOrEmpty(AndroidUtil.graphicsDeviceVendor))
			{
				string deviceVendor = Regex.Replace(AndroidUtil.graphicsDeviceVendor, "(?i)\\s+", delegate(Match v)
				{
					return string.Empty;
				}).ToLowerInvariant();
				if (deviceVendor.Contains("bluestacks"))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The flag is set before the check runs, so the check happens once per session and a false
		/// result is never re-evaluated.
		/// </summary>
		public static bool IsAndroidSimulator()
		{
			if (!AndroidUtil._isAndroidSimulatorInited)
			{
				AndroidUtil._isAndroidSimulatorInited = true;
				AndroidUtil._isAndroidSimulator = AndroidUtil.CheckIsAndroidSimulator();
			}
			return AndroidUtil._isAndroidSimulator;
		}

		/// <summary>
		/// Builds a profile from the selected role's player info, adds a guild position when the
		/// role has a guild and a friend list from the Lua friend module, then sends both JSON
		/// strings through SystemApi.SyncUserInfo. It returns at once until the Lua side has
		/// finished initialising, because the guild and friend lookups call into Lua.
		/// </summary>
		public static void SyncPlatform360RoleInfo()
		{
			if (!Game.Instance.IsInitialLuaDone)
			{
				return;
			}
			Platform360UserInfo platform360UserInfo = new Platform360UserInfo();
			Role currentRole = AccountManager.Instance.CurrentRole;
			HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
			HostPlayerInfo hostPlayerInfo = null;
			if (currentRole != null)
			{
				hostPlayerInfo = (PlayerInfoManager.Instance.GetPlayerInfo(currentRole.SelectedRoleId) as HostPlayerInfo);
			}
			if (hostPlayerInfo != null)
			{
				platform360UserInfo.professionId = (int)hostPlayerInfo.Career;
				RoleLocaleConfig config = Metadata.MetadataManager.Instance.GetConfig<RoleLocaleConfig>(false);
				if (null != config)
				{
					platform360UserInfo.profession = config.GetLocaleCareer(hostPlayerInfo.Career);
				}
				// Gender is sent as one of two fixed strings, chosen by whether the role is male.
				platform360UserInfo.gender = ((hostPlayerInfo.Gender != GenderType.Male) ? "jx_Cyclist_Lady_TimeTrial" : "jx_Cyclist_Man_Heraldry01");
				platform360UserInfo.power = hostPlayerInfo.CombatPower;
				platform360UserInfo.partyId = hostPlayerInfo.GuildId;
			}
			// partyId stays zero when there is no player info or the role has no guild, and then
			// the Lua guild lookup is skipped.
			if (platform360UserInfo.partyId != 0)
			{
				LuaTable guildManger = LuaDelegate.GuildManager.GetGuildManger();
				if (null != guildManger)
				{
					LuaFunction function = guildManger.GetFunction("GetMemberPosition");
					if (null != function)
					{
						LuaResult luaResult = function.CallFunc(new object[]
						{
							guildManger,
							currentRole.SelectedRoleId
						});
						// Defaults to 0 when Lua returns no integer; positions 1 to 4 map to fixed
						// name strings, and any other value leaves partyRoleName unset.
						luaResult.TryGetInt(out platform360UserInfo.partyRoleId, 0);
						if (platform360UserInfo.partyRoleId == 1)
						{
							platform360UserInfo.partyRoleName = "jx_Cyclist_Man_County";
						}
						else if (platform360UserInfo.partyRoleId == 2)
						{
							platform360UserInfo.partyRoleName = "jx_Cyclist_Lady_Heraldry";
						}
						else if (platform360UserInfo.partyRoleId == 3)
						{
							platform360UserInfo.partyRoleName = "jx_Cyclist_Man_Mountain";
						}
						else if (platform360UserInfo.partyRoleId == 4)
						{
							platform360UserInfo.partyRoleName = "jx_Cyclist_ModJeans";
						}
					}
				}
			}
			string friendListJson = string.Empty;
			LuaFunction luaFunction = Lua.LuaManager.Instance.GetLuaFunction("GetFriendList");
			LuaTable luaTable = luaFunction.CallFunc(new object[]
			{
				"Intimacy"
			}).GetObject() as LuaTable;
			if (null != luaTable)
			{
				LuaFunction getPlayerIdList = luaTable.GetFunction("GetPlayerIdList");
				if (null != getPlayerIdList)
				{
					LuaResult playerIdListResult = getPlayerIdList.CallFunc();
					string value = string.Empty;
					playerIdListResult.TryGetString(out value, string.Empty);
					if (!string.IsNullOrEmpty(value))
					{
						// Ids arrive as one underscore-joined string: "101_205" yields two entries
						// with roleid 101 and 205, and an entry that does not parse as an integer
						// gets roleid 0.
						string[] friendIds = value.Split(new char[]
						{
							'_'
						});
						string friendItems = string.Empty;
						for (int i = 0; i < friendIds.Length; i++)
						{
							Platform360FriendInfo platform360FriendInfo = new Platform360FriendInfo();
							int.TryParse(friendIds[i], out platform360FriendInfo.roleid);
							string friendJson = JsonUtility.ToJson(platform360FriendInfo, false);
							// A comma goes before every item but the first, so friendItems is a
							// valid JSON array body.
							if (friendItems != string.Empty)
							{
								friendItems += ",";
							}
							friendItems += friendJson;
						}
						// When there are no friends, friendListJson stays empty rather than holding an
						// empty data array.
						friendListJson = "{\"data\":[" + friendItems + "]}";
					}
				}
			}
			// The profile is sent even when no role or player info was found, with only the fields
			// that were filled.
			string infoJosn = JsonUtility.ToJson(platform360UserInfo, false);
			new SystemApi().SyncUserInfo(infoJosn, friendListJson);
		}

		/// <summary>
		/// Public entry point; userInfoType is compared against PlatformUserInfoType values such as
		/// PAY_ORDER.
		/// </summary>
		public static void SubmitUserInfo(int userInfoType)
		{
			AndroidUtil.AndroidSubmitUserInfo(userInfoType);
		}

		/// <summary>
		/// Reads the name field from the Lua guild manager's _guildDataInfo table, returning an
		/// empty string when the manager, the table or the name is missing.
		/// </summary>
		private static string GetCurrenRoleGuildName()
		{
			LuaTable guildManger = LuaDelegate.GuildManager.GetGuildManger();
			if (null != guildManger)
			{
				object guildDataInfo = guildManger["_guildDataInfo"];
				if (guildDataInfo != null)
				{
					LuaTable luaTable = guildDataInfo as LuaTable;
					if (null != luaTable)
					{
						object guildName = luaTable["name"];
						if (guildName != null)
						{
							return guildName as string;
						}
					}
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Every value starts as an empty string or zero, so a missing account, role or player
		/// still yields a call with blank fields.
		/// </summary>
		private static void AndroidSubmitUserInfo(int userInfoType)
		{
			string roleId = string.Empty;
			string roleName = string.Empty;
			string level = string.Empty;
			int zoneId = 0;
			string zoneName = string.Empty;
			string partyName = string.Empty;
			string balance = string.Empty;
			string vip = string.Empty;
			string roleCreateTime = "0";
			Client.Account.Account currentAccount = AccountManager.Instance.CurrentAccount;
			Role currentRole = AccountManager.Instance.CurrentRole;
			RoleShowInfo roleShowInfo = null;
			if (currentRole != null)
			{
				roleShowInfo = currentRole.SelectedRoleShowInfo;
			}
			HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
			HostPlayerInfo hostPlayerInfo = null;
			if (currentRole != null)
			{
				hostPlayerInfo = (PlayerInfoManager.Instance.GetPlayerInfo(currentRole.SelectedRoleId) as HostPlayerInfo);
			}
			if (hostPlayer != null)
			{
				roleId = currentRole.SelectedRoleId + string.Empty;
				roleName = roleShowInfo.name;
				level = hostPlayer.Level + string.Empty;
			}
			if (currentAccount != null)
			{
				zoneId = currentAccount.ServerId;
				zoneName = currentAccount.CurrentServerName;
			}
			if (hostPlayerInfo != null)
			{
				partyName = AndroidUtil.GetCurrenRoleGuildName();
				balance = hostPlayerInfo.MoneyDiamond + string.Empty;
				vip = hostPlayerInfo.VipLevel + string.Empty;
			}
			if (roleShowInfo != null)
			{
				// Creation time goes from milliseconds to whole seconds, for example createMS
				// 1500000 becomes "1500"; without show info it stays "0".
				roleCreateTime = roleShowInfo.createMS / 1000L + string.Empty;
			}
			// Non-pay submissions are dropped when the role has no show info or a zero creation
			// time; pay orders go through regardless, with whatever fields were found.
			if (userInfoType != PlatformUserInfoType.PAY_ORDER && (roleShowInfo == null || roleShowInfo.createMS == 0L))
			{
				return;
			}
			AndroidUtil.ExecuteAndroidSubmitUserInfo(userInfoType, roleId, roleName, level, zoneId, zoneName, partyName, balance, vip, roleCreateTime);
		}

		/// <summary>
		/// Acts only on Android. For the SDK_360 login type the role profile and friends are synced
		/// first, then the submission itself is sent.
		/// </summary>
		private static void ExecuteAndroidSubmitUserInfo(int userInfoType, string roleId, string roleName, string level, int zoneId, string zoneName, string partyName, string balance, string vip, string roleCreateTime)
		{
			if (Unique.os.isAndroid)
			{
				if (MessageListenerManager.Instance.UserLogin.sdktype == MessageListenerManager.SDKType.SDK_360)
				{
					AndroidUtil.SyncPlatform360RoleInfo();
				}
				new SystemApi().SubmitUserInfo(userInfoType, roleId, roleName, level, zoneId, zoneName, partyName, balance, vip, roleCreateTime);
			}
		}

		/// <summary>
		/// Only when the SDK reports the name jingxiang360 are the four values forwarded to the
		/// static SyncRoleAndServerInfo of that SDK's Java class; for other SDKs the call only
		/// logs.
		/// </summary>
		public static void SyncRoleAndServerInfo(string roleId, string roleName, string serverId, string serverName)
		{
			bool isJingxiang360 = false;
			string sdkName = new SystemApi().GetSdkName();
			if (sdkName == "jingxiang360")
			{
				isJingxiang360 = true;
			}
			Console.WriteLine("SyncRoleAndServerInfo sdkName= " + sdkName + ", isJingxiang360= " + isJingxiang360);
			if (isJingxiang360)
			{
				AndroidJavaClass androidJavaClass = new AndroidJavaClass("ewe.m3d.Jingxiang360");
				if (null != androidJavaClass)
				{
					androidJavaClass.CallStatic("SyncRoleAndServerInfo", new object[]
					{
						roleId,
						roleName,
						serverId,
						serverName
					});
				}
				else
				{
					Console.WriteLine("SyncRoleAndServerInfo ewe.m3d.Jingxiang360 unCompleteClass.");
				}
			}
		}

		/// <summary>
		/// Passes the tag and text to the launcher activity's nativeLogInfo; unlike the other
		/// native helpers it has no Android platform check.
		/// </summary>
		public static void LogInfoWithTag(string tag, string content)
		{
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("ewe.m3d.LauncherActivity");
			if (null != androidJavaClass)
			{
				androidJavaClass.CallStatic("nativeLogInfo", new object[]
				{
					tag,
					content
				});
			}
			else
			{
				Console.WriteLine("ewe.m3d.LauncherActivity unCompleteClass.");
			}
		}

		/// <summary>
		/// Cached after the first non-empty result; if the native call returns empty or the
		/// platform is not Android, the next call asks again.
		/// </summary>
		public static string GetPackageName()
		{
			if (!string.IsNullOrEmpty(AndroidUtil._packageName))
			{
				return AndroidUtil._packageName;
			}
			if (Unique.os.isAndroid)
			{
				AndroidJavaClass androidJavaClass = new AndroidJavaClass("ewe.m3d.LauncherActivity");
				if (null != androidJavaClass)
				{
					AndroidUtil._packageName = androidJavaClass.CallStatic<string>("GetPackageName", new object[0]);
				}
				else
				{
					Console.WriteLine("ewe.m3d.LauncherActivity unCompleteClass.");
				}
			}
			Console.WriteLine("Retrieve packageName = " + AndroidUtil._packageName);
			return AndroidUtil._packageName;
		}

		/// <summary>
		/// Results below 1 are not cached, so off Android it returns -1 and retries on every call.
		/// </summary>
		public static int GetAndroidVersionCode()
		{
			if (AndroidUtil._androidVersionCode >= 1)
			{
				return AndroidUtil._androidVersionCode;
			}
			if (Unique.os.isAndroid)
			{
				AndroidJavaClass androidJavaClass = new AndroidJavaClass("ewe.m3d.LauncherActivity");
				if (null != androidJavaClass)
				{
					AndroidUtil._androidVersionCode = androidJavaClass.CallStatic<int>("getSysVersionCode", new object[0]);
				}
				else
				{
					Console.WriteLine("ewe.m3d.LauncherActivity unCompleteClass.");
				}
			}
			Console.WriteLine("Android VersonCode = " + AndroidUtil._androidVersionCode);
			return AndroidUtil._androidVersionCode;
		}

		/// <summary>
		/// The persistent key is written and saved before any reporting, so each event name is sent
		/// at most once. On non-Android platforms the key is still stored, and nothing is sent.
		/// </summary>
		public static void RecordEvent(string eventName)
		{
			string key = "hasRecorded_" + eventName;
			if (!PlayerPrefs.HasKey(key))
			{
				PlayerPrefs.SetInt(key, 1);
				PlayerPrefs.Save();
				if (Unique.os.isAndroid)
				{
					Console.WriteLine("AndroidUtil RecordEvent " + eventName);
					AndroidJavaClass androidJavaClass = new AndroidJavaClass("ewe.m3d.Report");
					if (null != androidJavaClass)
					{
						androidJavaClass.CallStatic("reportEvent", new object[]
						{
							eventName
						});
					}
					else
					{
						Console.WriteLine("ewe.m3d.Report unCompleteClass.");
					}
				}
			}
		}
	}
}
