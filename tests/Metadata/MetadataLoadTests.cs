/*
 * Builds metadata files in memory and loads them through MetadataManager, then reads the results
 * back through the manager and through the templates' static helpers. The checks cover version and
 * rows, empty answers for missing ids and tables, incremental replacement, derived lookups over
 * heirloom levels, combat rating and recipe groups, and failure on an unknown type. Each record
 * writes its fields in the order its template reads them, with the id last.
 */
using System;
using System.IO;
using Metadata;
using Unique.IO;
using Xunit;

namespace Tests.Metadata
{
	public class MetadataLoadTests
	{
		// One metadata file: int32 version, int32 count, then (uint16 type, record fields) each.
		static MemoryStream File(int version, params Action<OctetsWriter>[] records)
		{
			MemoryStream stream = new MemoryStream();
			using (OctetsWriter writer = new OctetsWriter(stream, OctetsMode.LittleEndian))
			{
				writer.Write(version);
				writer.Write(records.Length);
				foreach (Action<OctetsWriter> record in records)
				{
					record(writer);
				}
			}
			// The bytes are copied into a new stream positioned at 0, because disposing the writer
			// has closed the one that was written.
			return new MemoryStream(stream.ToArray());
		}

		static Action<OctetsWriter> RandomStat(int id, string prefix, string postfix)
		{
			// The fields go in the order type tag, prefix, postfix, id.
			return w => { w.Write((ushort)MetadataType.EquipItemRandomStatsTemplate); w.Write(prefix); w.Write(postfix); w.Write(id); };
		}

		static Action<OctetsWriter> ActionPoints()
		{
			return w =>
			{
				// Writes three entries, each led by a presence flag. The second is absent (false,
				// no fields), which GetConfig exposes as a null at index 1. The present ones hold
				// min count, max count, price and points: 1, 5, 10, 60 and 6, 10, 20, 60.
				w.Write((ushort)MetadataType.ActionPointConfig);
				w.Write(3);
				w.Write(true); w.Write(1); w.Write(5); w.Write(10); w.Write(60);
				w.Write(false);
				w.Write(true); w.Write(6); w.Write(10); w.Write(20); w.Write(60);
			};
		}

		static MetadataManager Load(MemoryStream stream)
		{
			MetadataManager manager = new MetadataManager();
			// Static helpers such as GetStat and GetActionPointConfig are asserted against this
			// load, so the instance is installed before loading.
			MetadataManager.Instance = manager;
			manager.LoadRawStream(stream, false);
			return manager;
		}

		[Fact]
		public void LoadedConfigAndTemplateReadBack()
		{
			MemoryStream stream = File(7, ActionPoints(), RandomStat(5, "Keen", "of Fire"));
			MetadataManager manager = Load(stream);

			Assert.Equal(7, manager.GetMetadataVersion());
			// LoadRawStream has closed the stream by the time it returns.
			Assert.False(stream.CanRead);
			// A count of 6 selects the tier written with min 6 and max 10.
			ActionPointConfig.BuyActionPointConfig tier = ActionPointConfig.GetActionPointConfig(6);
			Assert.Equal(new[] { 6, 10, 20, 60 }, new[] { tier.buy_min_count, tier.buy_max_count, tier.price, tier.ap_value });
			Assert.Null(manager.GetConfig<ActionPointConfig>().buy_ap_configs[1]);
			EquipItemRandomStatsTemplate.Stat stat = EquipItemRandomStatsTemplate.GetStat(5);
			Assert.Equal("Keen", (string)stat.prefix);
			Assert.Equal("of Fire", (string)stat.postfix);
		}

		[Fact]
		public void MissingIdAndMissingTableAnswerEmpty()
		{
			MetadataManager manager = Load(File(1, RandomStat(5, "Keen", "of Fire")));

			// A missing id gives a null template, while GetStat still returns a stat whose prefix
			// is empty. A missing table or config gives null when true is passed. The typed and
			// the Type-based lookups return the same object.
			Assert.Null(manager.GetTemplate<EquipItemRandomStatsTemplate>(6));
			Assert.Equal(string.Empty, (string)EquipItemRandomStatsTemplate.GetStat(6).prefix);
			Assert.Null(manager.GetTemplateTable<AnimationBossTemplate>(true));
			Assert.Same(manager.GetTemplate<EquipItemRandomStatsTemplate>(5), manager.GetTemplate(typeof(EquipItemRandomStatsTemplate), 5));
			Assert.Null(manager.GetConfig<AccelerationConfig>(true));
		}

		[Fact]
		public void IncrementReplacesRowsAndVersion()
		{
			MetadataManager manager = Load(File(1, RandomStat(5, "Keen", "of Fire"), RandomStat(8, "Dull", "of Ice")));
			// The increment replaces row 8 and the version but keeps row 5, so the table still has
			// 2 rows.
			manager.LoadIncreamentStream(File(2, RandomStat(8, "Sharp", "of Ice")));

			Assert.Equal(2, manager.GetMetadataVersion());
			Assert.Equal("Keen", (string)manager.GetTemplate<EquipItemRandomStatsTemplate>(5).stat.prefix);
			Assert.Equal("Sharp", (string)manager.GetTemplate<EquipItemRandomStatsTemplate>(8).stat.prefix);
			Assert.Equal(2, manager.GetTemplateTable<EquipItemRandomStatsTemplate>().Count);
		}

		static Action<OctetsWriter> Heirloom(int id, int level, int upgrade)
		{
			// The fields are level, level * 10, upgrade, 1, id and 0, with the id again last.
			return w => { w.Write((ushort)MetadataType.HeirloomBaseTemplate); w.Write(level); w.Write(level * 10); w.Write(upgrade); w.Write(1); w.Write(id); w.Write(0); };
		}

		[Fact]
		public void HeirloomLevelsComeFromSortedUpgradeRows()
		{
			// The rows arrive out of order and the 25 row has upgrade 0. The upgrade rows give
			// levels 10, 20 and 30, so 25 resolves to 20, 5 finds none (0), and 20 or 40 give next
			// 30.
			Load(File(1, Heirloom(3, 30, 1), Heirloom(1, 10, 1), Heirloom(4, 25, 0), Heirloom(2, 20, 1)));

			Assert.Equal(20, HeirloomBaseTemplate.GetCurrentLevel(25));
			Assert.Equal(20, HeirloomBaseTemplate.GetCurrentLevel(20));
			Assert.Equal(0, HeirloomBaseTemplate.GetCurrentLevel(5));
			Assert.Equal(30, HeirloomBaseTemplate.GetNextLevel(20));
			Assert.Equal(30, HeirloomBaseTemplate.GetNextLevel(40));
		}

		[Fact]
		public void CombatRatingWithoutDataRatesZero()
		{
			Load(File(1));
			// A file with no records leaves no combat rating data, and the conversion answers 0.
			Assert.Equal(0f, CombatRatingTemplate2.ConvertCombatRatingStat((int)COMBAT_RATING_TYPE.COMBAT_RATING_TYPE_AVOID, 50f, 1, 1));
		}

		static Action<OctetsWriter> Recipe(int id, int group)
		{
			// The group is written first, then six zero fields, then the id.
			return w => { w.Write((ushort)MetadataType.RecipeTemplate); w.Write(group); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(id); };
		}

		[Fact]
		public void AskingAnEmptyRecipeGroupTwiceRepeatsNoRecipe()
		{
			Load(File(1, Recipe(1, 5), Recipe(2, 5)));
			// This call clears the cached group results so that the grouping is built from the
			// rows just loaded. Asking for the empty group 6 twice must stay empty, while group 5
			// still holds both recipes.
			new RecipeTemplate().ClearRecipeTemplateBuffer();
			Assert.Empty(RecipeTemplate.GetRecipesOfGroup(6));
			Assert.Empty(RecipeTemplate.GetRecipesOfGroup(6));
			Assert.Equal(2, RecipeTemplate.GetRecipesOfGroup(5).Count);
		}

		[Fact]
		public void UnknownTypeNumberFailsTheLoad()
		{
			// Type number 9 matches no MetadataType here, so the load throws
			// InvalidOperationException and still closes the stream.
			MemoryStream stream = File(1, w => w.Write((ushort)9));
			Assert.Throws<InvalidOperationException>(() => new MetadataManager().LoadRawStream(stream, false));
			Assert.False(stream.CanRead);
		}
	}
}
