/*
 * Writes a metadata stream holding an application config and a two-row stage loot config. It loads
 * the stream through a MetadataManager installed as Instance, then checks the values read back. A
 * second test checks that SpawnMonsterInfo's title row names the columns ToString writes.
 */
using System;
using System.IO;
using Metadata;
using Unique.IO;
using Xunit;

namespace Tests.ClientMetadata
{
	public class ClientMetadataLoadTests
	{
		[Fact]
		public void ClientConfigsLoadFromTheGameAssembly()
		{
			MemoryStream stream = new MemoryStream();
			using (OctetsWriter w = new OctetsWriter(stream, OctetsMode.LittleEndian))
			{
				// The second int counts the records: the two configs.
				w.Write(3);
				w.Write(2);
				w.Write((ushort)MetadataType.ApplicationConfig);
				// Written in the order the tuple at the assertion compares.
				w.Write(true); w.Write(30); w.Write(5000000000L); w.Write(4);
				w.Write((ushort)MetadataType.StageLootConfig);
				// Two loot rows. GetStageExp matches the second field (11, 12) and returns the
				// last (250, 400); stage 13, which no row has, gives 0.
				w.Write(2);
				w.Write(true); w.Write(11); w.Write(101); w.Write(1); w.Write(250);
				w.Write(true); w.Write(12); w.Write(101); w.Write(2); w.Write(400);
			}
			MetadataManager manager = new MetadataManager();
			MetadataManager.Instance = manager;
			manager.LoadRawStream(new MemoryStream(stream.ToArray()), false);

			ApplicationConfig app = manager.GetConfig<ApplicationConfig>();
			Assert.Equal((true, 30, 5000000000L, 4), (app.runInBackground, app.targetFrameRate, app.maximumAvailableDiskSpace, app.concurrentLoadCount));
			StageLootConfig loot = manager.GetConfig<StageLootConfig>();
			Assert.Equal(400, loot.GetStageExp(12));
			Assert.Equal(0, loot.GetStageExp(13));
			Assert.Equal(101, loot.lootItem[0].stageID);
		}

		[Fact]
		public void SpawnRowTitlesNameTheColumnsToStringWrites()
		{
			string[] titles = SpawnMonsterInfo.GetTitles().Split(',');
			string[] row = new SpawnMonsterInfo { name = "Wolf", difficultyMask = 6 }.ToString().Split(',');
			// Columns are found by their title text, not by position.
			Assert.Equal(("Wolf", "6"), (row[Array.IndexOf(titles, "名称")], row[Array.IndexOf(titles, "禁用/解禁难度")]));
		}
	}
}
