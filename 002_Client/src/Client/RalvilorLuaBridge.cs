/*
 * Static entry points marked Wrappable that forward UI requests to the native SDK through
 * SystemApi or Unity. Most take no arguments; web pay and URL opening are the only ones that use
 * game state or input.
 */
using LanraRel.Bean;
using LuaInterface;
using System;
using UnityEngine;
using Metadata;
using Client;
using Client.Account;
using Lua;
using Client.Character;

namespace Client
{
	[Wrappable]
	public class RalvilorLuaBridge
	{
		public static void OnSdkSettings()
		{
			new SystemApi().OpenSettings();
		}

		/// <summary>
		/// Uses the current game server id and the selected role's id, so a current role must exist
		/// before this is called.
		/// </summary>
		public static void OnSdkWebPay()
		{
			int gameAreaId = (int)AccountManager.Instance.GameServerId;
			long roleId = AccountManager.Instance.CurrentRole.SelectedRoleId;
			new SystemApi().RalvilorPayOrder(gameAreaId, roleId);
		}

		public static void OnSdkShare()
		{
		}

		public static void SetFacebookShareParam(string shareLinkUrl, string sharePictureUrl, string shareCaption, string shareDescription)
		{
			new SystemApi().SetFacebookShareParam(shareLinkUrl, sharePictureUrl, shareCaption, shareDescription);
		}

		public static void OnFacebookShare()
		{
			new SystemApi().FacebookShare();
		}

		public static void OnFacebookShareGetPet()
		{
			new SystemApi().FacebookShareGetPet();
		}

		/// <summary>
		/// Logs the URL, then hands it to Unity to open outside the game.
		/// </summary>
		public static void OnOpenUrl(string url)
		{
			Console.WriteLine("OnOpenUrl = {0}", new object[]
			{
				url
			});
			Application.OpenURL(url);
		}

		public static void OnSdkCountactUs()
		{
			Console.WriteLine("Ralvilor OnSdkCountactUs");
			new SystemApi().CountactUs();
		}

		public static void OnActivityAwardShare()
		{
			new SystemApi().ActivityAwardShare();
		}

		/// <summary>
		/// Returns the fixed code "zh-tw" whatever the device's language setting.
		/// </summary>
		public static string GetRalviLorLangString()
		{
			return "zh-tw";
		}
	}
}
