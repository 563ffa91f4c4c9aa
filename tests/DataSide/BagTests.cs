using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Client;
using Client.Network;
using Client.Stock;
using LanraRel;
using LanraRel.Bean;
using Metadata;
using Unique.IO;
using Xunit;

namespace Tests.DataSide
{
	public class BagTests
	{
		private const int Herb = 3001;

		private static BagItem _item(int id, int count)
		{
			return new BagItem { itemId = id, itemNum = count, extra = new Octets() };
		}

		/// <summary>
		/// Metadata holding one misc item, Herb, stacking to 99; the item table is built from it
		/// as the game builds it after loading metadata.
		/// </summary>
		private static void _LoadItems()
		{
			MemoryStream data = new MemoryStream();
			using (OctetsWriter w = new OctetsWriter(data, OctetsMode.LittleEndian))
			{
				w.Write(1);
				w.Write(1);
				w.Write((ushort)MetadataType.MiscItemTemplate);
				for (int i = 0; i < 6; i++)
				{
					w.Write(0);
				}
				w.Write("Herb"); w.Write(""); w.Write((int)StockItemType.Misc); w.Write(""); w.Write(""); w.Write("");
				w.Write(1); w.Write(0); w.Write(true); w.Write(5); w.Write(0); w.Write(0x0F); w.Write(0); w.Write(1);
				w.Write(99); w.Write(1f); w.Write("");
				w.Write(Herb);
			}
			MetadataManager.Instance = new MetadataManager();
			MetadataManager.Instance.LoadRawStream(new MemoryStream(data.ToArray()), false);
			_ResetItemTable();
			ItemBaseTemplate.Init();
		}

		/// <summary>The item table is built once per process; tests drop it so the next build reads their metadata.</summary>
		private static void _ResetItemTable()
		{
			typeof(ItemBaseTemplate).GetField("_templates", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		// The bag beans come in over the socket to their handlers: a sync fills the bag (an item
		// of an unknown template leaves its slot empty), a change adds and removes; using an item
		// sends RoleUseItem.
		[Fact]
		public void BagFillsFromItsBeansAndAnItemUsedGoesOut()
		{
			MetadataManager metadata = MetadataManager.Instance;
			_LoadItems();
			BagManager.Instance.ClearAll();
			SyncRoleBag sync = new SyncRoleBag { capacity = 40, bagVersion = 7 };
			sync.item_positions.AddRange(new[] { 0, 1 });
			sync.items.AddRange(new[] { _item(Herb, 5), _item(9999, 1) });
			ChangedRoleBag changed = new ChangedRoleBag(new[] { 2 }, new[] { _item(Herb, 3) }, new[] { 0 }, 8);
			try
			{
				using (ServerEnd server = new ServerEnd(sync, changed))
				{
					PlayerBag bag = BagManager.Instance.GetPlayerBag();
					Assert.Equal(40, bag.BagCapacity);
					Assert.Equal(7, NetSender.Instance.BagVersion);
					Assert.Null(bag.GetItemAt(0));
					Assert.Null(bag.GetItemAt(1));
					StockItem herb = bag.GetItemAt(2);
					Assert.Equal(("Herb", 3), (herb.GetName(), herb.GetCount()));

					NetSender.Instance.Send_RoleUseItem(2);
					RoleUseItem used = server.Next<RoleUseItem>();
					Assert.Equal((2, 1), (used.position, used.num));
				}
			}
			finally
			{
				BagManager.Instance.ClearAll();
				MetadataManager.Instance = metadata;
				_ResetItemTable();
			}
		}

		// A spell deployment the server sends replaces the player's slots: two spells that swap
		// slots keep both, and a slot the new list leaves out is emptied.
		[Fact]
		public void SpellDeploymentReplacesThePlayerSlots()
		{
			MemoryStream data = new MemoryStream();
			using (OctetsWriter w = new OctetsWriter(data, OctetsMode.LittleEndian))
			{
				w.Write(1);
				w.Write(3);
				for (int id = 1; id <= 3; id++)
				{
					w.Write((ushort)MetadataType.SpellBasicPropertyTemplate);
					w.Write(0); w.Write(""); w.Write(""); w.Write(0); w.Write(0); w.Write(0); w.Write(""); w.Write("");
					w.Write(0f); w.Write(0f); w.Write(0); w.Write(id);
				}
			}
			MetadataManager metadata = MetadataManager.Instance;
			MetadataManager.Instance = new MetadataManager();
			try
			{
				MetadataManager.Instance.LoadRawStream(new MemoryStream(data.ToArray()), false);
				SpellShelf shelf = new SpellShelf();
				for (int id = 1; id <= 3; id++)
				{
					shelf.SetSpell(id, 1, 1);
				}
				shelf.EquipPlayerSpells(new List<int> { 1, 2, 3 });
				shelf.EquipPlayerSpells(new List<int> { 2, 1 });
				Assert.Equal(2, shelf.GetPlayerSpellBySlot(SpellSlotType.Slot1).ID);
				Assert.Equal(1, shelf.GetPlayerSpellBySlot(SpellSlotType.Slot2).ID);
				Assert.Null(shelf.GetPlayerSpellBySlot(SpellSlotType.Slot3));
			}
			finally
			{
				MetadataManager.Instance = metadata;
			}
		}
	}
}
