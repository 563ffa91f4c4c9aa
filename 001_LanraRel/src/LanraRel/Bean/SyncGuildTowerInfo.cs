/*
 * Holds four scalar tower values, three int lists and pIndex, and converts them to and from an
 * OctetsStream as tagged fields. The scalars are fields 1 to 4, the lists are fields 5 to 7 and
 * pIndex is id 62. Each tag byte packs the field id above two kind bits. marshal skips zero
 * scalars and empty lists and ends with a 0 byte. unmarshal first recreates the three lists, then
 * reads tags until the 0, skipping ids it does not know. Scalars missing from the stream keep
 * their earlier values.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class SyncGuildTowerInfo : IBean
	{
		public const int BEAN_TYPE = 121415;
		public int pIndex;
		public int curLayer;
		public long BossHp;
		public int tomorrowLayer;
		public int maxLayer;
		public List<int> layerIdOfDay;
		public List<int> towerAwardLayer;
		public List<int> towerFirstAwardLayer;
		/// <summary>
		/// Every list is built new and filled from its argument, so a null argument gives an empty
		/// list, not a null one.
		/// </summary>
		public SyncGuildTowerInfo(int curLayer, long BossHp, int tomorrowLayer, int maxLayer, ICollection<int> layerIdOfDay, ICollection<int> towerAwardLayer, ICollection<int> towerFirstAwardLayer)
		{
			this.curLayer = curLayer;
			this.BossHp = BossHp;
			this.tomorrowLayer = tomorrowLayer;
			this.maxLayer = maxLayer;
			this.layerIdOfDay = new List<int>();
			if (layerIdOfDay != null)
			{
				this.layerIdOfDay.AddRange(layerIdOfDay);
			}
			this.towerAwardLayer = new List<int>();
			if (towerAwardLayer != null)
			{
				this.towerAwardLayer.AddRange(towerAwardLayer);
			}
			this.towerFirstAwardLayer = new List<int>();
			if (towerFirstAwardLayer != null)
			{
				this.towerFirstAwardLayer.AddRange(towerFirstAwardLayer);
			}
		}
		public SyncGuildTowerInfo()
		{
			this.layerIdOfDay = new List<int>();
			this.towerAwardLayer = new List<int>();
			this.towerFirstAwardLayer = new List<int>();
		}
		/// <summary>
		/// Zeroes the scalars and empties the lists; pIndex is left unchanged.
		/// </summary>
		public void reset()
		{
			this.curLayer = 0;
			this.BossHp = 0L;
			this.tomorrowLayer = 0;
			this.maxLayer = 0;
			this.layerIdOfDay.Clear();
			this.towerAwardLayer.Clear();
			this.towerFirstAwardLayer.Clear();
		}
		/// <summary>
		/// Copies the four scalars and the contents of all three lists into this object's own
		/// lists; pIndex is not copied.
		/// </summary>
		public void assign(ref SyncGuildTowerInfo b)
		{
			this.curLayer = b.curLayer;
			this.BossHp = b.BossHp;
			this.tomorrowLayer = b.tomorrowLayer;
			this.maxLayer = b.maxLayer;
			this.layerIdOfDay.Clear();
			if (b.layerIdOfDay != null)
			{
				this.layerIdOfDay.AddRange(b.layerIdOfDay);
			}
			this.towerAwardLayer.Clear();
			if (b.towerAwardLayer != null)
			{
				this.towerAwardLayer.AddRange(b.towerAwardLayer);
			}
			this.towerFirstAwardLayer.Clear();
			if (b.towerFirstAwardLayer != null)
			{
				this.towerFirstAwardLayer.AddRange(b.towerFirstAwardLayer);
			}
		}
		public int Type()
		{
			return 121415;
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
			return this.pIndex;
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
		/// Only the lists are recreated here; the scalar fields are not reset.
		/// </summary>
		public void init()
		{
			this.layerIdOfDay = new List<int>();
			this.towerAwardLayer = new List<int>();
			this.towerFirstAwardLayer = new List<int>();
		}
		public static SyncGuildTowerInfo create()
		{
			return new SyncGuildTowerInfo();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.curLayer != 0)
			{
				s.marshal1(4).marshal(this.curLayer);
			}
			if (this.BossHp != 0L)
			{
				// 8 is field 2 with kind 0; BossHp is the one long field, and case 2 reads it back
				// with unmarshalLong.
				s.marshal1(8).marshal(this.BossHp);
			}
			if (this.tomorrowLayer != 0)
			{
				s.marshal1(12).marshal(this.tomorrowLayer);
			}
			if (this.maxLayer != 0)
			{
				s.marshal1(16).marshal(this.maxLayer);
			}
			if (this.layerIdOfDay != null && this.layerIdOfDay.Count > 0)
			{
				// 5888 is 0x1700; read high byte first, 0x17 = 23 = 5*4+3, which is field 5 with
				// kind 3, and the next byte 0 is the element kind.
				s.marshal2(5888).marshalUInt(this.layerIdOfDay.Count);
				for (int i = 0; i < this.layerIdOfDay.Count; i++)
				{
					s.marshal(this.layerIdOfDay[i]);
				}
			}
			if (this.towerAwardLayer != null && this.towerAwardLayer.Count > 0)
			{
				// 6912 is 0x1B00, and 0x1B = 27 = 6*4+3, which is field 6 with kind 3 and element
				// kind 0.
				s.marshal2(6912).marshalUInt(this.towerAwardLayer.Count);
				for (int j = 0; j < this.towerAwardLayer.Count; j++)
				{
					s.marshal(this.towerAwardLayer[j]);
				}
			}
			if (this.towerFirstAwardLayer != null && this.towerFirstAwardLayer.Count > 0)
			{
				// 7936 is 0x1F00, and 0x1F = 31 = 7*4+3, which is field 7 with kind 3 and element
				// kind 0.
				s.marshal2(7936).marshalUInt(this.towerFirstAwardLayer.Count);
				for (int k = 0; k < this.towerFirstAwardLayer.Count; k++)
				{
					s.marshal(this.towerFirstAwardLayer[k]);
				}
			}
			// 248 = 62*4 with kind 0, the id that the default branch of unmarshal reads into
			// pIndex.
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// A new list for each list field means decoded entries never mix with the contents of
			// an earlier use.
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				int num3 = num >> 2;
				switch (num3)
				{
				case 0:
					break;
				case 1:
					this.curLayer = s.unmarshalInt(num2);
					continue;
				case 2:
					this.BossHp = s.unmarshalLong(num2);
					continue;
				case 3:
					this.tomorrowLayer = s.unmarshalInt(num2);
					continue;
				case 4:
					this.maxLayer = s.unmarshalInt(num2);
					continue;
				case 5:
					{
						// The list is emptied before the kind check, so a second field 5 replaces
						// the first and a field 5 that is not kind 3 leaves it empty.
						this.layerIdOfDay.Clear();
						if (num2 != 3)
						{
							s.unmarshalSkipVar(num2);
							continue;
						}
						num2 = s.unmarshalUInt1();
						// The sub-byte may use only its low three bits; any other form is consumed
						// by unmarshalSkipVarSub and the list stays empty.
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
							continue;
						}
						num2 &= 7;
						int count = s.unmarshalUInt();
						// The capacity is capped at 65536 so an oversized count cannot force a
						// huge allocation at once; all count values are still read.
						this.layerIdOfDay.Capacity = count < 65536 ? count : 65536;
						for (int i = count; i > 0; i--)
						{
							// Each element is decoded with the element kind taken from the
							// sub-byte.
							this.layerIdOfDay.Add(s.unmarshalIntKV(num2));
						}
						continue;
					}
				case 6:
					{
						this.towerAwardLayer.Clear();
						if (num2 != 3)
						{
							s.unmarshalSkipVar(num2);
							continue;
						}
						num2 = s.unmarshalUInt1();
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
							continue;
						}
						num2 &= 7;
						int count = s.unmarshalUInt();
						this.towerAwardLayer.Capacity = count < 65536 ? count : 65536;
						for (int j = count; j > 0; j--)
						{
							this.towerAwardLayer.Add(s.unmarshalIntKV(num2));
						}
						continue;
					}
				case 7:
					{
						this.towerFirstAwardLayer.Clear();
						if (num2 != 3)
						{
							s.unmarshalSkipVar(num2);
							continue;
						}
						num2 = s.unmarshalUInt1();
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
							continue;
						}
						num2 &= 7;
						int count = s.unmarshalUInt();
						this.towerFirstAwardLayer.Capacity = count < 65536 ? count : 65536;
						for (int k = count; k > 0; k--)
						{
							this.towerFirstAwardLayer.Add(s.unmarshalIntKV(num2));
						}
						continue;
					}
				default:
					// Ids 8 to 61, and all ids above 62, are skipped with the kind from their tag.
					if (num3 != 62)
					{
						s.unmarshalSkipVar(num2);
						continue;
					}
					this.pIndex = s.unmarshalInt(num2);
					continue;
				}
				break;
			}
			return s;
		}
	}
}
