/*
 * Holds a list of EquipImprovPointInfo beans, four int counters and pIndex, and moves them through
 * an OctetsStream as tagged fields. The list is field 1, skillId through cancelCastTimes are
 * fields 2 to 5, and pIndex is id 62. marshal leaves out an empty list and any zero value and ends
 * with a 0 byte. unmarshal reads tags until that 0 and skips unknown ids, so a field missing from
 * the stream keeps its earlier or default value.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class SyncEquipImprovInfo : IBean
	{
		public const int BEAN_TYPE = 121901;
		public int pIndex;
		public List<EquipImprovPointInfo> equipImprovPointInfos;
		public int skillId;
		public int skillValues;
		public int castTimes;
		public int cancelCastTimes;
		/// <summary>
		/// A null collection gives an empty list, so the other methods can use the list without a
		/// null check.
		/// </summary>
		public SyncEquipImprovInfo(ICollection<EquipImprovPointInfo> equipImprovPointInfos, int skillId, int skillValues, int castTimes, int cancelCastTimes)
		{
			this.equipImprovPointInfos = new List<EquipImprovPointInfo>();
			if (equipImprovPointInfos != null)
			{
				this.equipImprovPointInfos.AddRange(equipImprovPointInfos);
			}
			this.skillId = skillId;
			this.skillValues = skillValues;
			this.castTimes = castTimes;
			this.cancelCastTimes = cancelCastTimes;
		}
		public SyncEquipImprovInfo()
		{
			this.equipImprovPointInfos = new List<EquipImprovPointInfo>();
		}
		/// <summary>
		/// Clears the list and the counters but leaves pIndex as it is.
		/// </summary>
		public void reset()
		{
			this.equipImprovPointInfos.Clear();
			this.skillId = 0;
			this.skillValues = 0;
			this.castTimes = 0;
			this.cancelCastTimes = 0;
		}
		/// <summary>
		/// Copies every field except pIndex, and the list is refilled instead of shared.
		/// </summary>
		public void assign(ref SyncEquipImprovInfo b)
		{
			this.equipImprovPointInfos.Clear();
			if (b.equipImprovPointInfos != null)
			{
				this.equipImprovPointInfos.AddRange(b.equipImprovPointInfos);
			}
			this.skillId = b.skillId;
			this.skillValues = b.skillValues;
			this.castTimes = b.castTimes;
			this.cancelCastTimes = b.cancelCastTimes;
		}
		public int Type()
		{
			return 121901;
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
		public void init()
		{
			this.equipImprovPointInfos = new List<EquipImprovPointInfo>();
		}
		public static SyncEquipImprovInfo create()
		{
			return new SyncEquipImprovInfo();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.equipImprovPointInfos != null && this.equipImprovPointInfos.Count > 0)
			{
				// 0x0702, read high byte first, is tag 0x07 (field 1, kind 3) followed by element
				// kind 2, which is the form case 1 accepts.
				s.marshal2(1794).marshalUInt(this.equipImprovPointInfos.Count);
				for (int i = 0; i < this.equipImprovPointInfos.Count; i++)
				{
					s.marshal(this.equipImprovPointInfos[i]);
				}
			}
			if (this.skillId != 0)
			{
				// 8 is field 2 with kind 0; 12, 16 and 20 add 4 each for fields 3, 4 and 5.
				s.marshal1(8).marshal(this.skillId);
			}
			if (this.skillValues != 0)
			{
				s.marshal1(12).marshal(this.skillValues);
			}
			if (this.castTimes != 0)
			{
				s.marshal1(16).marshal(this.castTimes);
			}
			if (this.cancelCastTimes != 0)
			{
				s.marshal1(20).marshal(this.cancelCastTimes);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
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
					{
						// Clearing before the kind check means a malformed field 1 leaves an empty
						// list and a repeated one replaces the earlier list.
						this.equipImprovPointInfos.Clear();
						if (num2 != 3)
						{
							s.unmarshalSkipVar(num2);
							continue;
						}
						num2 = s.unmarshalUInt1();
						// A sub-byte with any bit set above the low three is a form this reader
						// does not decode, so it is consumed and dropped.
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
							continue;
						}
						num2 &= 7;
						int count = s.unmarshalUInt();
						// Caps the reserved capacity at 65536 while still reading all count
						// entries.
						this.equipImprovPointInfos.Capacity = count < 65536 ? count : 65536;
						for (int i = count; i > 0; i--)
						{
							this.equipImprovPointInfos.Add(s.unmarshalBeanKV(EquipImprovPointInfo.create(), num2));
						}
						continue;
					}
				case 2:
					// The int is decoded with the kind taken from the tag, not with a fixed width.
					this.skillId = s.unmarshalInt(num2);
					continue;
				case 3:
					this.skillValues = s.unmarshalInt(num2);
					continue;
				case 4:
					this.castTimes = s.unmarshalInt(num2);
					continue;
				case 5:
					this.cancelCastTimes = s.unmarshalInt(num2);
					continue;
				default:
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
