/*
 * Checks SortedTable against SortedDictionary after a seeded, repeatable mix of inserts and
 * removes, and through Keys, Values and its enumerator. It also checks the lookup rules: Add
 * rejects duplicates, the indexer inserts or overwrites, GetEx returns the default for a missing
 * key, and Remove invalidates a live enumerator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unique.Collections;
using Xunit;

namespace Tests.EngineCore
{
	public class SortedTableTests
	{
		[Fact]
		public void KeepsKeysOrderedAcrossInsertAndRemove()
		{
			var table = new SortedTable<int, string>(2);
			var random = new Random(7);
			var expected = new SortedDictionary<int, string>();
			for (var i = 0; i < 200; ++i)
			{
				var key = random.Next(1000);
				// A key drawn a second time is removed, so the 200 steps interleave adds and
				// removes.
				if (expected.ContainsKey(key))
				{
					Assert.True(table.Remove(key));
					expected.Remove(key);
				}
				else
				{
					table.Add(key, "v" + key);
					expected.Add(key, "v" + key);
				}
			}

			Assert.Equal(expected.Keys, table.Keys.ToList());
			var values = table.Values;
			Assert.Equal(expected.Count, values.Count);
			var index = 0;
			foreach (var value in expected.Values)
			{
				Assert.Equal(value, values[index++]);
			}

			var pairs = new List<int>();
			var e = table.GetEnumerator();
			while (e.MoveNext())
			{
				Assert.Equal("v" + e.Current.Key, e.Current.Value);
				pairs.Add(e.Current.Key);
			}

			Assert.Equal(expected.Keys, pairs);
		}

		[Fact]
		public void LookupRules()
		{
			var table = new SortedTable<string, int>(StringComparer.Ordinal);
			table.Add("b", 2);
			// The indexer's setter inserts a missing key ("a") and overwrites an existing one ("b"
			// goes from 2 to 20), while Add on "a" below throws.
			table["a"] = 1;
			table["b"] = 20;

			Assert.Throws<ArgumentException>(() => table.Add("a", 3));
			Assert.Equal(new[] { "a", "b" }, table.Keys);
			Assert.Equal(20, table.GetEx("b"));
			// For a missing key GetEx returns default(int), 0, rather than throwing like the
			// indexer.
			Assert.Equal(0, table.GetEx("missing"));
			Assert.False(table.Remove("missing"));
			Assert.Throws<KeyNotFoundException>(() => table["missing"]);

			var e = table.GetEnumerator();
			e.MoveNext();
			table.Remove("a");
			// Removing after MoveNext makes the next MoveNext throw, as List's enumerator does.
			Assert.Throws<InvalidOperationException>(() => e.MoveNext());
		}
	}
}
