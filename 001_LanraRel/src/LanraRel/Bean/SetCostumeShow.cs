/*
 * Carries a list of grid ints and an all-grids flag, plus an optional pIndex, and converts them to
 * and from the tagged byte stream. The list goes out as field 1 only when nonempty, and the flag
 * as field 2 only when true. pIndex follows under id 62, then a zero terminator. unmarshal calls
 * init to get a new list, then reads tags until that terminator.
 */
using System;
using LanraRel.Bean;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean {
public class SetCostumeShow : IBean
{
	public const int BEAN_TYPE = 3208;
	public int pIndex;
	public List<int> isShowCostumeGrids;
	public bool isShowCostumeAll;

	// Full arguments constructor.
	public SetCostumeShow(System.Collections.Generic.ICollection<int> isShowCostumeGrids, bool isShowCostumeAll)
	{
		this.isShowCostumeGrids = new List<int>();
		if (isShowCostumeGrids != null)
		{
			this.isShowCostumeGrids.AddRange(isShowCostumeGrids);
		}
		this.isShowCostumeAll = isShowCostumeAll;
	}

	// Empty constructor.
	public SetCostumeShow()
	{
		this.isShowCostumeGrids = new List<int>();
	}

	/// <summary>
	/// Clears the list in place and sets the flag to false; pIndex is left unchanged.
	/// </summary>
	public void reset()
	{
		this.isShowCostumeGrids.Clear();
		this.isShowCostumeAll = false;
	}

	public void assign(ref SetCostumeShow b)
	{
		this.isShowCostumeGrids.Clear();
		if (b.isShowCostumeGrids != null) {
			this.isShowCostumeGrids.AddRange(b.isShowCostumeGrids);
		}
		this.isShowCostumeAll = b.isShowCostumeAll;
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
		return 256;
	}

	public void init()
	{
		this.isShowCostumeGrids = new List<int>();
	}

	public static SetCostumeShow create()
	{
		SetCostumeShow bean = new SetCostumeShow();
		return bean;
	}

	// usr
	// Marshal
	public OctetsStream marshal(OctetsStream s)
	{
		if (this.isShowCostumeGrids != null && this.isShowCostumeGrids.Count > 0)
		{
			// 1792 is 0x0700: field 1 in list form (subtype 3) with element byte 0x00, followed by
			// the count and each int.
			s.marshal2(1792).marshalUInt(this.isShowCostumeGrids.Count);
			for (int _x_ = 0; _x_ < this.isShowCostumeGrids.Count; _x_++)
			{
				s.marshal(this.isShowCostumeGrids[_x_]);
			}
		}
		// Tag 8 is field 2. Only true is written, as the byte 1, and case 2 maps any nonzero int
		// back to true.
		if ( this.isShowCostumeAll != false ) { s.marshal1(8).marshal1(1); }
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
				this.isShowCostumeGrids.Clear();
				if (_subtype_ != 3)
				{
					s.unmarshalSkipVar(_subtype_);
					break;
				}
				temp = s.unmarshalUInt1();
				// The element byte must fit in three bits, which hold the element subtype. A
				// larger byte causes the list to be skipped, and it stays empty.
				if ((temp >> 3) != 0)
				{
					s.unmarshalSkipVarSub(temp);
					break;
				}

				_subtype_ = temp & 7;
				int sizep = s.unmarshalUInt();
				// Capacity is capped at 65536, so a large count reserves no more than that up
				// front.
				this.isShowCostumeGrids.Capacity = sizep < 65536 ? sizep : 65536;
				for (; sizep > 0; sizep--)
				{
					this.isShowCostumeGrids.Add(s.unmarshalIntKV(_subtype_));
				}
				break;
			case 2:
				this.isShowCostumeAll = s.unmarshalInt(_subtype_) != 0;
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
