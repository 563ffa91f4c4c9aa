/*
 * Records what one sweep run yielded: two lists of DropItemInfo, a gold amount, a dust count and a
 * list of BagItem. Constructors and init give each list a fresh instance. marshal writes each
 * non-empty list as a two-byte header (list tag, then element kind), the count and each element,
 * and omits zero scalars. unmarshal reads tags until the 0 terminator and fills the lists that
 * init has just recreated.
 */
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	//> 扫荡掉落奖励
	//<一次扫荡获得的物品与掉落
	public class OneWipeOutStage : IBean
	{
		public const int BEAN_TYPE = 104;
	
		public int pIndex;
		public List<DropItemInfo> dropItems;       
		public long gold;                             	//<金币
		public List<DropItemInfo> dustItems;
		public int dust;                              	//<洗练石
		public List<BagItem> itemInstances;  	//<道具实例
		
		/// <summary>
		/// Copies the entries of each given collection into a new list, so later changes to the
		/// caller's collections do not reach this bean. A null argument yields an empty list.
		/// </summary>
		public OneWipeOutStage(ICollection<DropItemInfo> dropItems, long gold, ICollection<DropItemInfo> dustItems, int dust, ICollection<BagItem> itemInstances)
		{
			this.dropItems = new List<DropItemInfo>();
			if (null != dropItems)
			{
				this.dropItems.AddRange(dropItems);
			}
			this.gold = gold;
			this.dustItems = new List<DropItemInfo>();
			if (null != dustItems)
			{
				this.dustItems.AddRange(dustItems);
			}
			this.dust = dust;
			this.itemInstances = new List<BagItem>();
			if (null != itemInstances)
			{
				this.itemInstances.AddRange(itemInstances);
			}
		}
	
		public OneWipeOutStage()
		{
			dropItems = new List<DropItemInfo>();
			dustItems = new List<DropItemInfo>();
			itemInstances = new List<BagItem>();
		}
	
		public void reset()
		{
			dropItems.Clear();
			gold = 0L;
			dustItems.Clear();
			dust = 0;
			itemInstances.Clear();
		}
	
		/// <summary>
		/// Clears this bean's own lists and refills them from b, so the two beans keep separate
		/// lists. A null list in b leaves the matching list empty, and pIndex is not copied.
		/// </summary>
		public void assign(ref OneWipeOutStage b)
		{
			dropItems.Clear();
			if (null != b.dropItems)
			{
				dropItems.AddRange(b.dropItems);
			}
			gold = b.gold;
			dustItems.Clear();
			if (null != b.dustItems)
			{
				dustItems.AddRange(b.dustItems);
			}
			dust = b.dust;
			itemInstances.Clear();
			if (null != b.itemInstances)
			{
				itemInstances.AddRange(b.itemInstances);
			}
		}
	
		public int Type()
		{
			return BEAN_TYPE;
		}
	
		public int reType()
		{
			return 0;
		}
	
		public int initSize()
		{
			return 64;
		}
	
		public int getPIndex()
		{
			return pIndex;
		}
	
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
	
		public int maxSize()
		{
			return 256;
		}
	
		/// <summary>
		/// Replaces the lists with new ones rather than clearing them, so lists taken out before
		/// unmarshal keep their old contents.
		/// </summary>
		public void init()
		{
			dropItems = new List<DropItemInfo>();
			dustItems = new List<DropItemInfo>();
			itemInstances = new List<BagItem>();
		}
	
		public static OneWipeOutStage create()
		{
			OneWipeOutStage m = new OneWipeOutStage();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			if (null != dropItems && dropItems.Count > 0)
			{
				// 2818 is 11 * 256 + 2. Tag 11 is field 2 with kind 3 (a collection), and 2 is the
				// element kind that unmarshal reads back as the sub byte. 4866 and 6914 do the
				// same for fields 4 and 6.
				os.marshal2(2818).marshalUInt(dropItems.Count);
				for (int _i = 0; _i < dropItems.Count; _i++)
				{
					os.marshal(dropItems[_i]);
				}
			}
			if (gold != 0L)
			{
				os.marshal1(12).marshal(gold);
			}
			if (null != dustItems && dustItems.Count > 0)
			{
				os.marshal2(4866).marshalUInt(dustItems.Count);
				for (int _i = 0; _i < dustItems.Count; _i++)
				{
					os.marshal(dustItems[_i]);
				}
			}
			if (dust != 0)
			{
				os.marshal1(20).marshal(dust);
			}
			if (null != itemInstances && itemInstances.Count > 0)
			{
				os.marshal2(6914).marshalUInt(itemInstances.Count);
				for (int _i = 0; _i < itemInstances.Count; _i++)
				{
					os.marshal(itemInstances[_i]);
				}
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (;;)
			{
				// BEGIN AUTO SERIZLIZE
				int n = os.unmarshalUInt1();
				int t = n & 3;
				switch (n >> 2)
				{
				case 0:
					return os;
				case 2:
					{
						dropItems.Clear();
						// A field-2 value that is not a collection (kind 3) is skipped, and
						// dropItems stays empty.
						if (t != 3)
						{
							os.unmarshalSkipVar(t);
							break;
						}
						t = os.unmarshalUInt1();
						// The sub byte must have no bits set above its low 3. Otherwise the whole
						// value is skipped with unmarshalSkipVarSub and the list stays empty.
						if ((t >> 3) != 0)
						{
							os.unmarshalSkipVarSub(t);
							break;
						}
						t &= 7;
						int _c = os.unmarshalUInt();
						// The capacity is capped at 65536 so a large count does not reserve memory
						// up front, yet all _c elements are still read. For example, a count of
						// 100000 reserves 65536 slots and the list grows as items are added.
						dropItems.Capacity = _c < 65536 ? _c : 65536;
						for (; _c > 0; _c--)
						{
							dropItems.Add(os.unmarshalBeanKV(DropItemInfo.create(), t));
						}
						break;
					}
				case 3:
					{
						gold = os.unmarshalLong(t);
						break;
					}
				case 4:
					{
						dustItems.Clear();
						if (t != 3)
						{
							os.unmarshalSkipVar(t);
							break;
						}
						t = os.unmarshalUInt1();
						if ((t >> 3) != 0)
						{
							os.unmarshalSkipVarSub(t);
							break;
						}
						t &= 7;
						int _c = os.unmarshalUInt();
						dustItems.Capacity = _c < 65536 ? _c : 65536;
						for (; _c > 0; _c--)
						{
							dustItems.Add(os.unmarshalBeanKV(DropItemInfo.create(), t));
						}
						break;
					}
				case 5:
					{
						dust = os.unmarshalInt(t);
						break;
					}
				case 6:
					{
						itemInstances.Clear();
						if (t != 3)
						{
							os.unmarshalSkipVar(t);
							break;
						}
						t = os.unmarshalUInt1();
						if ((t >> 3) != 0)
						{
							os.unmarshalSkipVarSub(t);
							break;
						}
						t &= 7;
						int _c = os.unmarshalUInt();
						itemInstances.Capacity = _c < 65536 ? _c : 65536;
						for (; _c > 0; _c--)
						{
							itemInstances.Add(os.unmarshalBeanKV(BagItem.create(), t));
						}
						break;
					}
				case 62:
					{
						pIndex = os.unmarshalInt(t);
						break;
					}
				default:
					os.unmarshalSkipVar(t);
					break;
				}
			}
		}
	}
}
