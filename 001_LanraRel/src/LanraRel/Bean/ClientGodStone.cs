/*
 * Holds an id, level, quality, exp and a save flag, plus three int lists, and encodes them as
 * tagged OctetsStream fields. Scalars use fields 1 to 5 with wire type 0, the lists use fields 6
 * to 8 with wire type 3, and pIndex uses field 62. A 0 byte ends the bean. The three lists are
 * encoded and decoded independently; nothing here checks that they have equal lengths. unmarshal
 * gives each list a fresh instance first and then fills fields until the end byte.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class ClientGodStone : IBean
	{
		public const int BEAN_TYPE = 2147287192;  // 0x7FFD0098
		public int pIndex;
		public int godStoneId;
		public int level;
		public int quality;
		public int exp;
		public int enchantNeedSave;
		public List<int> enchantStatkeys;
		public List<int> enchantStatValues;
		public List<int> enchantStatAdds;
		/// <summary>
		/// Each collection argument is copied into a new list, and a null argument gives an empty
		/// list.
		/// </summary>
		public ClientGodStone(int godStoneId, int level, int quality, int exp, int enchantNeedSave, ICollection<int> enchantStatkeys, ICollection<int> enchantStatValues, ICollection<int> enchantStatAdds)
		{
			this.godStoneId = godStoneId;
			this.level = level;
			this.quality = quality;
			this.exp = exp;
			this.enchantNeedSave = enchantNeedSave;
			this.enchantStatkeys = new List<int>();
			if (enchantStatkeys != null)
			{
				this.enchantStatkeys.AddRange(enchantStatkeys);
			}
			this.enchantStatValues = new List<int>();
			if (enchantStatValues != null)
			{
				this.enchantStatValues.AddRange(enchantStatValues);
			}
			this.enchantStatAdds = new List<int>();
			if (enchantStatAdds != null)
			{
				this.enchantStatAdds.AddRange(enchantStatAdds);
			}
		}
		public ClientGodStone()
		{
			this.enchantStatkeys = new List<int>();
			this.enchantStatValues = new List<int>();
			this.enchantStatAdds = new List<int>();
		}
		public void reset()
		{
			this.godStoneId = 0;
			this.level = 0;
			this.quality = 0;
			this.exp = 0;
			this.enchantNeedSave = 0;
			this.enchantStatkeys.Clear();
			this.enchantStatValues.Clear();
			this.enchantStatAdds.Clear();
		}
		/// <summary>
		/// Copies the scalars and clears and refills this bean's own lists, so it never shares a
		/// list object with b.
		/// </summary>
		public void assign(ref ClientGodStone b)
		{
			this.godStoneId = b.godStoneId;
			this.level = b.level;
			this.quality = b.quality;
			this.exp = b.exp;
			this.enchantNeedSave = b.enchantNeedSave;
			this.enchantStatkeys.Clear();
			if (b.enchantStatkeys != null)
			{
				this.enchantStatkeys.AddRange(b.enchantStatkeys);
			}
			this.enchantStatValues.Clear();
			if (b.enchantStatValues != null)
			{
				this.enchantStatValues.AddRange(b.enchantStatValues);
			}
			this.enchantStatAdds.Clear();
			if (b.enchantStatAdds != null)
			{
				this.enchantStatAdds.AddRange(b.enchantStatAdds);
			}
		}
		public int Type()
		{
			return 2147287192;  // 0x7FFD0098
		}
		public int reType()
		{
			return 0;
		}
		public int initSize()
		{
			return 64;  // 0x00000040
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
			return 256;  // 0x00000100
		}
		public void init()
		{
			this.enchantStatkeys = new List<int>();
			this.enchantStatValues = new List<int>();
			this.enchantStatAdds = new List<int>();
		}
		public static ClientGodStone create()
		{
			var clientGodStone = new ClientGodStone();
			return clientGodStone;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			// Tags 4, 8, 12, 16 and 20 are fields 1 to 5 with wire type 0; zero values are not
			// written.
			if (this.godStoneId != 0)
			{
				s.marshal1(4).marshal(this.godStoneId);
			}
			if (this.level != 0)
			{
				s.marshal1(8).marshal(this.level);
			}
			if (this.quality != 0)
			{
				s.marshal1(12).marshal(this.quality);
			}
			if (this.exp != 0)
			{
				s.marshal1(16).marshal(this.exp);
			}
			if (this.enchantNeedSave != 0)
			{
				s.marshal1(20).marshal(this.enchantNeedSave);
			}
			// 6912 is 0x1B00, 7936 is 0x1F00 and 8960 is 0x2300. Their first bytes are 27, 31 and
			// 35, which are fields 6, 7 and 8 with wire type 3. The 0x00 sub-byte gives element
			// type 0.
			if (this.enchantStatkeys != null && this.enchantStatkeys.Count > 0)
			{
				s.marshal2(6912).marshalUInt(this.enchantStatkeys.Count);
				for (int i = 0; i < this.enchantStatkeys.Count; i++)
				{
					s.marshal(this.enchantStatkeys[i]);
				}
			}
			if (this.enchantStatValues != null && this.enchantStatValues.Count > 0)
			{
				s.marshal2(7936).marshalUInt(this.enchantStatValues.Count);
				for (int j = 0; j < this.enchantStatValues.Count; j++)
				{
					s.marshal(this.enchantStatValues[j]);
				}
			}
			if (this.enchantStatAdds != null && this.enchantStatAdds.Count > 0)
			{
				s.marshal2(8960).marshalUInt(this.enchantStatAdds.Count);
				for (int k = 0; k < this.enchantStatAdds.Count; k++)
				{
					s.marshal(this.enchantStatAdds[k]);
				}
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// Only the three lists are replaced here; the scalars keep their values unless their
			// fields appear in the stream.
			this.init();
			for (;;)
			{
				int num = s.unmarshalUInt1();
				int type = num & 3;
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.godStoneId = s.unmarshalInt(type);
					break;
				case 2:
					this.level = s.unmarshalInt(type);
					break;
				case 3:
					this.quality = s.unmarshalInt(type);
					break;
				case 4:
					this.exp = s.unmarshalInt(type);
					break;
				case 5:
					this.enchantNeedSave = s.unmarshalInt(type);
					break;
				case 6:
				{
					// Clearing first means a repeated field 6 keeps only its last occurrence.
					this.enchantStatkeys.Clear();
					if (type != 3)
					{
						s.unmarshalSkipVar(type);
						break;
					}
					// The sub-byte must have no bits above the low three; otherwise the value is
					// skipped and the list stays empty.
					num = s.unmarshalUInt1();
					if (num >> 3 != 0)
					{
						s.unmarshalSkipVarSub(num);
						break;
					}
					type = (num & 7);
					int num2 = s.unmarshalUInt();
					// The capacity is capped at 65536 against a large count in the stream; every
					// counted element is still read with unmarshalIntKV.
					this.enchantStatkeys.Capacity = ((num2 >= 65536) ? 65536 : num2);
					while (num2 > 0)
					{
						this.enchantStatkeys.Add(s.unmarshalIntKV(type));
						num2--;
					}
					break;
				}
				case 7:
				{
					this.enchantStatValues.Clear();
					if (type != 3)
					{
						s.unmarshalSkipVar(type);
						break;
					}
					num = s.unmarshalUInt1();
					if (num >> 3 != 0)
					{
						s.unmarshalSkipVarSub(num);
						break;
					}
					type = (num & 7);
					int num2 = s.unmarshalUInt();
					this.enchantStatValues.Capacity = ((num2 >= 65536) ? 65536 : num2);
					while (num2 > 0)
					{
						this.enchantStatValues.Add(s.unmarshalIntKV(type));
						num2--;
					}
					break;
				}
				case 8:
				{
					this.enchantStatAdds.Clear();
					if (type != 3)
					{
						s.unmarshalSkipVar(type);
						break;
					}
					num = s.unmarshalUInt1();
					if (num >> 3 != 0)
					{
						s.unmarshalSkipVarSub(num);
						break;
					}
					type = (num & 7);
					int num2 = s.unmarshalUInt();
					this.enchantStatAdds.Capacity = ((num2 >= 65536) ? 65536 : num2);
					while (num2 > 0)
					{
						this.enchantStatAdds.Add(s.unmarshalIntKV(type));
						num2--;
					}
					break;
				}
				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;
				// Unknown field numbers are skipped by wire type, so newer data with extra fields
				// still decodes.
				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
