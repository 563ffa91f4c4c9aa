/*
 * Carries a list of equip piece ids plus an optional pIndex, and converts them to and from the
 * tagged byte stream. The list goes out under field 1 only when nonempty, pIndex under id 62 only
 * when nonzero, and a zero byte ends the bean. unmarshal calls init for a new list and reads tags
 * until that zero.
 */
using System;
using LanraRel.Bean;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean {
public class SetEquipPieceChecked : IBean
{
	public const int BEAN_TYPE = 1314;
	public int pIndex;
	public List<int> equipPieceIds;

	// Full arguments constructor.
	public SetEquipPieceChecked(System.Collections.Generic.ICollection<int> equipPieceIds)
	{
		this.equipPieceIds = new List<int>();
		if (equipPieceIds != null)
		{
			this.equipPieceIds.AddRange(equipPieceIds);
		}
	}

	// Empty constructor.
	public SetEquipPieceChecked()
	{
		this.equipPieceIds = new List<int>();
	}

	/// <summary>
	/// Clears the list in place; pIndex keeps its value.
	/// </summary>
	public void reset()
	{
		this.equipPieceIds.Clear();
	}

	public void assign(ref SetEquipPieceChecked b)
	{
		this.equipPieceIds.Clear();
		if (b.equipPieceIds != null) {
			this.equipPieceIds.AddRange(b.equipPieceIds);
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
		return 1 << 6;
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
		return 1024;
	}

	public void init()
	{
		this.equipPieceIds = new List<int>();
	}

	public static SetEquipPieceChecked create()
	{
		SetEquipPieceChecked bean = new SetEquipPieceChecked();
		return bean;
	}

	// usr
	// Marshal
	public OctetsStream marshal(OctetsStream s)
	{
		if (this.equipPieceIds != null && this.equipPieceIds.Count > 0)
		{
			// 1792 is 0x0700. It is read back as tag 0x07 (field 1, subtype 3, list form) and
			// element byte 0x00, after which come the count and the ints.
			s.marshal2(1792).marshalUInt(this.equipPieceIds.Count);
			for (int _x_ = 0; _x_ < this.equipPieceIds.Count; _x_++)
			{
				s.marshal(this.equipPieceIds[_x_]);
			}
		}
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
				this.equipPieceIds.Clear();
				// Any other subtype for field 1 is skipped, leaving the list empty after the Clear
				// above.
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
				int sizep = s.unmarshalUInt();
				// Capacity is capped at 65536 so a large count from the stream does not reserve
				// memory up front. Elements beyond that still fit as the list grows.
				this.equipPieceIds.Capacity = sizep < 65536 ? sizep : 65536;
				for (; sizep > 0; sizep--)
				{
					this.equipPieceIds.Add(s.unmarshalIntKV(_subtype_));
				}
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
