/*
 * Holds one ShareManager, exposed to Lua through the Wrappable attribute, with entry points for
 * sharing to WeChat Moments and QZone, an event for share results, and a helper that turns a
 * resource path into a full file path.
 */
using System;
using Unique.Web;

namespace Client
{
	/// <summary>
	/// 分享管理类，负责在适当时机调用平台接口
	/// </summary>
	[Lua.WrappableAttribute]
	public class ShareManager
	{
		public static readonly ShareManager Instance = new ShareManager ();

		private ShareManager()
		{
		}

		// 微信分享结果
		public event Action<int, int, int> ShareResultHandler;

		// 微信分享到朋友圈
		public void ShareToWeChatMoments (string title, string text, string imagePath)
		{
		}

		// 分享到QZone
		public void ShareToQZone (string title, string text, string url, string imagePath)
		{
		}

		// 获取分享图片路径
		public string GetImagePath(string path)
		{
			// A path with no mapping returns string.Empty, never null.
			var mappingInfo = WebManager.GetMappingInfo (path);
			if (mappingInfo == null)
				return string.Empty;

			return mappingInfo.GetFullPath ();
		}
	}

}
