/*
 * Holds one equipment item's numeric stats, three lists and an int-keyed map of EnchantStat, and
 * converts them to and from the tagged byte stream. marshal writes each field only when it is
 * nonzero or nonempty, in ascending field-id order, then pIndex under id 62 and a zero terminator.
 * unmarshal calls init to get new containers, then fills fields by id until it reads that
 * terminator. Field id 6 is not used, so a field tagged 6 in the stream falls to the default skip.
 */
using System;
using LanraRel.Bean;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean {
// 装备类物品实例
public class ServerEquipItem : IBean
{
	public const int BEAN_TYPE = 2147287088;
	public int pIndex;
	public int star;
	public List<int> gemInfos;
	public long exp;
	public int mergeLevel;
	public int hole;
	public int randomStat;
	public List<RandomAttrInfo> randomAttrInfo;
	public int enchantId;
	public List<int> randomSkills;
	public bool enchantNeedSave;
	public Dictionary<int,EnchantStat> enchantStats;
	public int itemLevel;

	// Full arguments constructor.
	public ServerEquipItem(int star, System.Collections.Generic.ICollection<int> gemInfos, long exp, int mergeLevel, int hole, int randomStat, System.Collections.Generic.ICollection<RandomAttrInfo> randomAttrInfo, int enchantId, System.Collections.Generic.ICollection<int> randomSkills, bool enchantNeedSave, IDictionary<int,EnchantStat> enchantStats, int itemLevel)
	{
		// Each list argument is copied into a new list owned by this bean, and a null argument
		// leaves that list empty.
		this.star = star;
		this.gemInfos = new List<int>();
		if (gemInfos != null)
		{
			this.gemInfos.AddRange(gemInfos);
		}
		this.exp = exp;
		this.mergeLevel = mergeLevel;
		this.hole = hole;
		this.randomStat = randomStat;
		this.randomAttrInfo = new List<RandomAttrInfo>();
		if (randomAttrInfo != null)
		{
			this.randomAttrInfo.AddRange(randomAttrInfo);
		}
		this.enchantId = enchantId;
		this.randomSkills = new List<int>();
		if (randomSkills != null)
		{
			this.randomSkills.AddRange(randomSkills);
		}
		this.enchantNeedSave = enchantNeedSave;
		this.enchantStats = new Dictionary<int,EnchantStat>();
		if (enchantStats != null)
		{
			Util.addAll(this.enchantStats, enchantStats);
		}
		this.itemLevel = itemLevel;
	}

	// Empty constructor.
	public ServerEquipItem()
	{
		this.gemInfos = new List<int>();
		this.randomAttrInfo = new List<RandomAttrInfo>();
		this.randomSkills = new List<int>();
		this.enchantStats = new Dictionary<int,EnchantStat>();
	}

	/// <summary>
	/// Zeroes every field except pIndex and clears the containers in place, keeping the same
	/// instances. init, by contrast, replaces the containers with new ones.
	/// </summary>
	public void reset()
	{
		this.star = 0;
		this.gemInfos.Clear();
		this.exp = 0;
		this.mergeLevel = 0;
		this.hole = 0;
		this.randomStat = 0;
		this.randomAttrInfo.Clear();
		this.enchantId = 0;
		this.randomSkills.Clear();
		this.enchantNeedSave = false;
		this.enchantStats.Clear();
		this.itemLevel = 0;
	}

	/// <summary>
	/// Copies b field by field, except pIndex. It clears and refills this bean's own containers
	/// rather than taking over b's.
	/// </summary>
	public void assign(ref ServerEquipItem b)
	{
		this.star = b.star;
		this.gemInfos.Clear();
		if (b.gemInfos != null) {
			this.gemInfos.AddRange(b.gemInfos);
		}
		this.exp = b.exp;
		this.mergeLevel = b.mergeLevel;
		this.hole = b.hole;
		this.randomStat = b.randomStat;
		this.randomAttrInfo.Clear();
		if (b.randomAttrInfo != null) {
			this.randomAttrInfo.AddRange(b.randomAttrInfo);
		}
		this.enchantId = b.enchantId;
		this.randomSkills.Clear();
		if (b.randomSkills != null) {
			this.randomSkills.AddRange(b.randomSkills);
		}
		this.enchantNeedSave = b.enchantNeedSave;
		this.enchantStats.Clear();
		if (b.enchantStats != null) {
			Util.addAll(this.enchantStats, b.enchantStats);
		}
		this.itemLevel = b.itemLevel;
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
		return 1 << 4;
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
		return 65536;
	}

	public void init()
	{
		this.gemInfos = new List<int>();
		this.randomAttrInfo = new List<RandomAttrInfo>();
		this.randomSkills = new List<int>();
		this.enchantStats = new Dictionary<int,EnchantStat>();
	}

	public static ServerEquipItem create()
	{
		ServerEquipItem bean = new ServerEquipItem();
		return bean;
	}

	// usr
	// Marshal
	public OctetsStream marshal(OctetsStream s)
	{
		if ( this.star != 0 ) { s.marshal1(4).marshal(this.star); }
		if (this.gemInfos != null && this.gemInfos.Count > 0)
		{
			// 2816 is 0x0B00: tag 0x0B is field 2 in list form (subtype 3), followed by element
			// byte 0x00. The same layout with tag 0x2B, field 10, is used for randomSkills below.
			s.marshal2(2816).marshalUInt(this.gemInfos.Count);
			for (int _x_ = 0; _x_ < this.gemInfos.Count; _x_++)
			{
				s.marshal(this.gemInfos[_x_]);
			}
		}
		if ( this.exp != 0 ) { s.marshal1(12).marshal(this.exp); }
		if ( this.mergeLevel != 0 ) { s.marshal1(16).marshal(this.mergeLevel); }
		if ( this.hole != 0 ) { s.marshal1(20).marshal(this.hole); }
		if ( this.randomStat != 0 ) { s.marshal1(28).marshal(this.randomStat); }
		if (this.randomAttrInfo != null && this.randomAttrInfo.Count > 0)
		{
			// 8962 is 0x2302: tag 0x23 is field 8 in list form. Element byte 0x02 carries subtype
			// 2, which case 8 passes to unmarshalBeanKV for each RandomAttrInfo.
			s.marshal2(8962).marshalUInt(this.randomAttrInfo.Count);
			for (int _x_ = 0; _x_ < this.randomAttrInfo.Count; _x_++)
			{
				s.marshal(this.randomAttrInfo[_x_]);
			}
		}
		if ( this.enchantId != 0 ) { s.marshal1(36).marshal(this.enchantId); }
		if (this.randomSkills != null && this.randomSkills.Count > 0)
		{
			s.marshal2(11008).marshalUInt(this.randomSkills.Count);
			for (int _x_ = 0; _x_ < this.randomSkills.Count; _x_++)
			{
				s.marshal(this.randomSkills[_x_]);
			}
		}
		// The bool goes out as tag 44 (field 11) followed by a single byte 1. unmarshal turns any
		// nonzero int back into true.
		if ( this.enchantNeedSave != false ) { s.marshal1(44).marshal1(1); }
		if (this.enchantStats != null && this.enchantStats.Count > 0)
		{
			// 13122 is 0x3342: tag 0x33 is field 12 in list form. In 0x42 the top two bits are 01,
			// bits 3-5 hold key subtype 0, and bits 0-2 hold value subtype 2, which is the layout
			// case 12 checks.
			s.marshal2(13122).marshalUInt(this.enchantStats.Count);
			// Entries follow the dictionary's enumeration order, so their order on the wire is not
			// fixed.
			foreach(var _e_ in this.enchantStats)
			{
			s.marshal(_e_.Key).marshal(_e_.Value);
			}
		}
		if ( this.itemLevel != 0 ) { s.marshal1(52).marshal(this.itemLevel); }

		if ( this.pIndex != 0 ) { s.marshal1(248).marshal(this.pIndex); }
		return s.marshal1(0);
	}

	// Unmarshal
	public OctetsStream unmarshal(OctetsStream s)
	{
		init();
		for(;;)
		{
			int temp = s.unmarshalUInt1();
			int _subtype_ = temp & 0x03;
			switch(temp>>2)
			{
			case 0:
				return s;
			case 1:
				this.star = s.unmarshalInt(_subtype_);
				break;
			case 2:
				// Clearing first means a list field that arrives in an unexpected form is skipped
				// and leaves the list empty.
				this.gemInfos.Clear();
				if (_subtype_ != 3)
				{
					s.unmarshalSkipVar(_subtype_);
					break;
				}
				temp = s.unmarshalUInt1();
				// The element byte must have no bits set above the low three, which hold the
				// element subtype. Any other value causes the whole field to be skipped by
				// unmarshalSkipVarSub.
				if ((temp >> 3) != 0)
				{
					s.unmarshalSkipVarSub(temp);
					break;
				}

				_subtype_ = temp & 7;
				int gemSize = s.unmarshalUInt();
				// Capacity is capped at 65536 so a large count does not reserve memory up front.
				// The list still grows past that size as elements are added.
				this.gemInfos.Capacity = gemSize < 65536 ? gemSize : 65536;
				for (; gemSize > 0; gemSize--)
				{
					this.gemInfos.Add(s.unmarshalIntKV(_subtype_));
				}
				break;
			case 3:
				this.exp = s.unmarshalLong(_subtype_);
				break;
			case 4:
				this.mergeLevel = s.unmarshalInt(_subtype_);
				break;
			case 5:
				this.hole = s.unmarshalInt(_subtype_);
				break;
			case 7:
				this.randomStat = s.unmarshalInt(_subtype_);
				break;
			case 8:
				this.randomAttrInfo.Clear();
				if (_subtype_ != 3)
				{
					s.unmarshalSkipVar(_subtype_);
					break;
				}
				temp = s.unmarshalUInt1();
				if ((temp >> 3) != 0)
				{
					s.unmarshalSkipVarSub(temp);
					break;
				}

				_subtype_ = temp & 7;
				int attrSize = s.unmarshalUInt();
				this.randomAttrInfo.Capacity = attrSize < 65536 ? attrSize : 65536;
				for (; attrSize > 0; attrSize--)
				{
					this.randomAttrInfo.Add(s.unmarshalBeanKV(RandomAttrInfo.create(), _subtype_));
				}
				break;
			case 9:
				this.enchantId = s.unmarshalInt(_subtype_);
				break;
			case 10:
				this.randomSkills.Clear();
				if (_subtype_ != 3)
				{
					s.unmarshalSkipVar(_subtype_);
					break;
				}
				temp = s.unmarshalUInt1();
				if ((temp >> 3) != 0)
				{
					s.unmarshalSkipVarSub(temp);
					break;
				}

				_subtype_ = temp & 7;
				int skillSize = s.unmarshalUInt();
				this.randomSkills.Capacity = skillSize < 65536 ? skillSize : 65536;
				for (; skillSize > 0; skillSize--)
				{
					this.randomSkills.Add(s.unmarshalIntKV(_subtype_));
				}
				break;
			case 11:
				this.enchantNeedSave = s.unmarshalInt(_subtype_) != 0;
				break;
			case 12:
				this.enchantStats.Clear();
				if (_subtype_ != 3)
				{
					s.unmarshalSkipVar(_subtype_);
					break;
				}
				temp = s.unmarshalUInt1();
				// A map's element byte must have 01 in its top two bits. Bits 3-5 then give the
				// key subtype, and bits 0-2 give the value subtype.
				if ((temp >> 6) != 1)
				{
					s.unmarshalSkipVarSub(temp);
					break;
				}

				int _subtypek_ = (temp >> 3) & 7;
				_subtype_ = temp & 7;
				for (int sizep = s.unmarshalUInt(); sizep > 0; sizep--)
				{
				// Arguments are evaluated left to right, so each key is read from the stream
				// before its value. Dictionary.Add throws on a key that is already present, so a
				// stream carrying the same key twice fails here. No capacity is reserved for the
				// map.
				this.enchantStats.Add(s.unmarshalIntKV(_subtypek_),
s.unmarshalBeanKV(EnchantStat.create(), _subtype_));
				}
				break;
			case 13:
				this.itemLevel = s.unmarshalInt(_subtype_);
				break;
			case 62:
				this.pIndex = s.unmarshalInt(_subtype_);
				break;
			default:
				s.unmarshalSkipVar(_subtype_);
				break;
			}
		}
	}
}
}
