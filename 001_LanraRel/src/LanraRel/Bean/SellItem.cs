/*
 * Carries a list of item positions plus an optional pIndex, and converts them to and from the
 * tagged byte stream. marshal writes the list under field id 1 only when it has entries, then
 * pIndex under id 62 when nonzero, then a zero terminator. unmarshal first calls init so the list
 * starts new, then dispatches each tag until it reads the terminator.
 */
using System;
using LanraRel.Bean;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean {
public class SellItem : IBean
{
	public const int BEAN_TYPE = 46;
	public int pIndex;
	public List<int> item_positions;

	// Full arguments constructor.
	public SellItem(System.Collections.Generic.ICollection<int> item_positions)
	{
		this.item_positions = new List<int>();
		if (item_positions != null)
		{
			this.item_positions.AddRange(item_positions);
		}
	}

	// Empty constructor.
	public SellItem()
	{
		this.item_positions = new List<int>();
	}

	public void reset()
	{
		this.item_positions.Clear();
	}

	public void assign(ref SellItem b)
	{
		this.item_positions.Clear();
		if (b.item_positions != null) {
			this.item_positions.AddRange(b.item_positions);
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
		return 256;
	}

	public void init()
	{
		this.item_positions = new List<int>();
	}

	public static SellItem create()
	{
		SellItem bean = new SellItem();
		return bean;
	}

	// usr
	// Marshal
	public OctetsStream marshal(OctetsStream s)
	{
		if (this.item_positions != null && this.item_positions.Count > 0)
		{
			// 1792 is 0x0700. It is read back as tag 0x07, which is field 1 with subtype 3, the
			// list form case 1 accepts, followed by element byte 0x00. The count comes next, then
			// each int.
			s.marshal2(1792).marshalUInt(this.item_positions.Count);
			for (int _x_ = 0; _x_ < this.item_positions.Count; _x_++)
			{
				s.marshal(this.item_positions[_x_]);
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
				this.item_positions.Clear();
				// A field 1 that is not in list form is skipped, and the list stays empty.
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
				// Preallocation is capped at 65536 so a large count from the stream cannot reserve
				// memory up front. For example, a count of 100000 sets capacity to 65536, and the
				// list grows as the remaining elements arrive.
				this.item_positions.Capacity = sizep < 65536 ? sizep : 65536;
				for (; sizep > 0; sizep--)
				{
					this.item_positions.Add(s.unmarshalIntKV(_subtype_));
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
