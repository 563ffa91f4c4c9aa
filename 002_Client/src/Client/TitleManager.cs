/*
 * Handles title replies for the host player. An equip reply stores the returned title id and
 * ignores negative values; title list and title change notices rebuild the host player's character
 * data.
 */
using Unique;
using Client;
using Client.Character;
using Metadata;

namespace Client
{
	[Lua.Wrappable]
	public class TitleManager
	{
		public static readonly TitleManager Instance = new TitleManager();

		private TitleManager() { }


		//设置状态下返回的
		public void TitleEquipRe(int ret)
		{
			var player = PlayerInfoManager.Instance.GetHostPlayerInfo();
			if (player != null && ret >= 0)
				player.TitleId = ret;
		}

		//设置状态下返回的
		public void GetTitlesRe()
		{
			HostPlayer player = PlayerManager.Instance.GetHostPlayer();
			if (player != null)
			{
				player.RebuildCharacterData();
			}
		}

		public void TitlesChange()
		{
			HostPlayer player = PlayerManager.Instance.GetHostPlayer();
			if (player != null)
			{
				player.RebuildCharacterData();
			}
		}
	}
}
