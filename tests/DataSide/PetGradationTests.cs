using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Client;
using Client.Stock;
using Metadata;
using Unique.IO;
using Xunit;

namespace Tests.DataSide
{
	/// <summary>
	/// Whether the host's pet can go up a grade, on the shipped metadata with one grade step added
	/// for the pet: one grade fish (fed once) and 100 gold.
	/// </summary>
	public class PetGradationTests
	{
		private const int PetId = 901, Fish = 7001;

		[Fact]
		public void UpgradeNeedsItsGradeFishFedOrInTheBag()
		{
			MetadataManager metadata = MetadataManager.Instance;
			HostPlayerInfo host = PlayerInfoManager.Instance.GetHostPlayerInfo();
			FieldInfo petIds = typeof(PlayerPetsInfoManager).GetField("_petTemplateIds", BindingFlags.NonPublic | BindingFlags.Instance);
			object shippedPetIds = petIds.GetValue(PlayerPetsInfoManager.Instance);
			try
			{
				GameMetadataManager meta = new GameMetadataManager();
				using (Stream file = File.OpenRead(Path.Combine(UnityEngine.Application.streamingAssetsPath, "Metadata")))
				{
					meta.LoadRawStream(file, false);
				}
				MemoryStream step = new MemoryStream();
				using (OctetsWriter w = new OctetsWriter(step, OctetsMode.LittleEndian))
				{
					w.Write(1); w.Write(1);
					w.Write((ushort)MetadataType.PetUpgradeGradationTemplateDef);
					w.Write(2); w.Write(false); w.Write(true);
					foreach (int value in new[] { Fish, 0, 0, 0, (int)MoneyType.Gold, 100, 1, 0, 0, 0 })
						w.Write(value);
					w.Write(PetId);
				}
				meta.LoadIncreamentStream(new MemoryStream(step.ToArray()));
				BagManager.Instance.ClearAll();
				petIds.SetValue(PlayerPetsInfoManager.Instance, new List<int> { PetId });
				HostPlayerInfo player = new HostPlayerInfo(1, 1) { MoneyGold = 100 };
				PlayerInfoManager.Instance.SetHostPlayerInfo(player);
				SinglePetInfo pet = player.Pets.GetSinglePetInfo(PetId);
				pet.Owned = true;
				pet.Detail = new PetDetail(PetId);
				Assert.Equal((Fish, 1, 0), (pet.Detail.gradeFishStates[0].ItemId, pet.Detail.gradeFishStates[0].FeedCount, pet.Detail.gradeFishStates[0].ItemNum));

				// The fish is neither fed nor in the bag.
				Assert.False(PetUpGradationHelper.CanUpgrade(PetId));

				// Once fed, only the gold is left to pay.
				pet.Detail.gradeFishStates[0].Feeded = true;
				Assert.True(PetUpGradationHelper.CanUpgrade(PetId));
			}
			finally
			{
				petIds.SetValue(PlayerPetsInfoManager.Instance, shippedPetIds);
				PlayerInfoManager.Instance.SetHostPlayerInfo(host);
				MetadataManager.Instance = metadata;
			}
		}
	}
}
