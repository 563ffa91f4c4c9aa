/*
 * Writes a small little-endian metadata file with two health globe templates, then loads it
 * through MetadataManager and checks the parsed values, the global load aid's record lookup, and
 * how a cut file fails. Every test writes the file to its own temp path and sets the manager as
 * MetadataManager.Instance. Dispose deletes the file.
 */
using System;
using System.IO;
using System.Linq;
using Metadata;
using Unique.IO;
using Xunit;

namespace Tests.DataSide
{
	public class MetadataFileTests : IDisposable
	{
		private const ushort HealthGlobe = (ushort)MetadataType.HealthGlobeTemplate;
		private readonly string _path = Path.Combine(Path.GetTempPath(), "metadata-" + Guid.NewGuid().ToString("N") + ".bytes");

		public void Dispose()
		{
			File.Delete(_path);
		}

		/// <summary>
		/// Two health globe templates, 7 with both heals and 8 with the absolute heal only.
		/// </summary>
		private byte[] WriteFile()
		{
			using (FileStream file = File.Create(_path))
			using (OctetsWriter w = new OctetsWriter(file, OctetsMode.LittleEndian))
			{
				// The layout is the metadata version (5) and the record count (2), then for each
				// record its type tag, its body and then its id.
				w.Write(5);
				w.Write(2);
				w.Write(HealthGlobe);
				w.Write(true); w.Write(100f); w.Write(50f);
				w.Write(true); w.Write(10f); w.Write(5f);
				w.Write(3.5f);
				w.Write(7);
				w.Write(HealthGlobe);
				w.Write(true); w.Write(200f); w.Write(0f);
				// A false flag writes no value pair, so the next float is record 8's heal radius
				// of 6, and its relativeHP.value reads as 0.
				w.Write(false);
				w.Write(6f);
				w.Write(8);
			}
			return File.ReadAllBytes(_path);
		}

		[Fact]
		public void ClientTemplatesLoadFromAWrittenFile()
		{
			WriteFile();
			MetadataManager manager = new MetadataManager();
			MetadataManager.Instance = manager;

			Assert.Equal(2, manager.LoadRawStream(File.OpenRead(_path), false));

			Assert.Equal(5, manager.GetMetadataVersion());
			HealthGlobeTemplate seven = manager.GetTemplate<HealthGlobeTemplate>(7);
			Assert.Equal((100f, 50f, 10f, 5f, 3.5f), (seven.absoluteHP.value, seven.absoluteHP.randomValue, seven.relativeHP.value, seven.relativeHP.randomValue, seven.healRadius));
			HealthGlobeTemplate eight = manager.GetTemplate<HealthGlobeTemplate>(8);
			Assert.Equal((200f, 0f, 6f), (eight.absoluteHP.value, eight.relativeHP.value, eight.healRadius));
		}

		[Fact]
		public void GlobalLoadAidReadsARecordAgainByTypeAndId()
		{
			WriteFile();
			MetadataManager.Instance = new MetadataManager();
			MetadataManager.Instance.LoadRawStream(File.OpenRead(_path), false);
			LoadAid aid = MetadataManager.GetGlobalLoadAid();

			// Seek to record 8 lands on its body, so the first reads are its absolute flag and
			// 200. The same aid finds nothing once the manager is cleared.
			Assert.Equal(new[] { 7, 8 }, aid.EnumerateIDs(HealthGlobe).OrderBy(id => id));
			Assert.True(aid.Seek(HealthGlobe, 8));
			Assert.True(aid.ReadBoolean());
			Assert.Equal(200f, aid.ReadSingle());
			Assert.False(aid.Seek(HealthGlobe, 9));
			Assert.Empty(aid.EnumerateIDs((ushort)MetadataType.ApplicationConfig));

			MetadataManager.Instance.Clear();
			Assert.False(aid.Seek(HealthGlobe, 8));
		}

		[Fact]
		public void CutFileFailsAtItsEnd()
		{
			byte[] bytes = WriteFile();
			// Dropping 3 bytes leaves only one byte of record 8's trailing id, so the load throws,
			// yet record 7 is already kept.
			File.WriteAllBytes(_path, bytes.Take(bytes.Length - 3).ToArray());
			MetadataManager manager = new MetadataManager();
			MetadataManager.Instance = manager;

			Assert.Throws<EndOfStreamException>(() => manager.LoadRawStream(File.OpenRead(_path), false));
			Assert.NotNull(manager.GetTemplate<HealthGlobeTemplate>(7));
			Assert.Null(manager.GetTemplate<HealthGlobeTemplate>(8));
		}
	}
}
