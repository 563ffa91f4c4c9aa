/*
 * Carries two int lists, clientDataIds and clientDataValues, two ints, memory and redering, and an
 * optional pIndex, and converts them to and from the tagged byte stream. Fields go out as ids 1 to
 * 4 in order, each only when nonempty or nonzero, then pIndex under id 62 and a zero terminator.
 * unmarshal calls init for new lists and reads tags until that terminator. The two lists are
 * written and read independently, and nothing here compares their counts.
 */
using System;
using LanraRel.Bean;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean {
public class SetClientData : IBean
{
	public const int BEAN_TYPE = 581;
	public int pIndex;
	public List<int> clientDataIds;
	public List<int> clientDataValues;
	public int memory;
	public int redering;

	// Full arguments constructor.
	public SetClientData(System.Collections.Generic.ICollection<int> clientDataIds, System.Collections.Generic.ICollection<int> clientDataValues, int memory, int redering)
	{
		this.clientDataIds = new List<int>();
		if (clientDataIds != null)
		{
			this.clientDataIds.AddRange(clientDataIds);
		}
		this.clientDataValues = new List<int>();
		if (clientDataValues != null)
		{
			this.clientDataValues.AddRange(clientDataValues);
		}
		this.memory = memory;
		this.redering = redering;
	}

	// Empty constructor.
	public SetClientData()
	{
		this.clientDataIds = new List<int>();
		this.clientDataValues = new List<int>();
	}

	/// <summary>
	/// Clears both lists in place and zeroes memory and redering, leaving pIndex unchanged.
	/// </summary>
	public void reset()
	{
		this.clientDataIds.Clear();
		this.clientDataValues.Clear();
		this.memory = 0;
		this.redering = 0;
	}

	public void assign(ref SetClientData b)
	{
		this.clientDataIds.Clear();
		if (b.clientDataIds != null) {
			this.clientDataIds.AddRange(b.clientDataIds);
		}
		this.clientDataValues.Clear();
		if (b.clientDataValues != null) {
			this.clientDataValues.AddRange(b.clientDataValues);
		}
		this.memory = b.memory;
		this.redering = b.redering;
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
		this.clientDataIds = new List<int>();
		this.clientDataValues = new List<int>();
	}

	public static SetClientData create()
	{
		SetClientData bean = new SetClientData();
		return bean;
	}

	// usr
	// Marshal
	public OctetsStream marshal(OctetsStream s)
	{
		if (this.clientDataIds != null && this.clientDataIds.Count > 0)
		{
			// 1792 (0x0700) here and 2816 (0x0B00) below are field 1 and field 2, each with
			// subtype 3, the list form. Each is followed by element byte 0x00, then the count and
			// the ints.
			s.marshal2(1792).marshalUInt(this.clientDataIds.Count);
			for (int _x_ = 0; _x_ < this.clientDataIds.Count; _x_++)
			{
				s.marshal(this.clientDataIds[_x_]);
			}
		}
		if (this.clientDataValues != null && this.clientDataValues.Count > 0)
		{
			s.marshal2(2816).marshalUInt(this.clientDataValues.Count);
			for (int _x_ = 0; _x_ < this.clientDataValues.Count; _x_++)
			{
				s.marshal(this.clientDataValues[_x_]);
			}
		}
		// Tags 12 and 16 shift right by two to field ids 3 and 4, matching the cases that read
		// memory and redering.
		if ( this.memory != 0 ) { s.marshal1(12).marshal(this.memory); }
		if ( this.redering != 0 ) { s.marshal1(16).marshal(this.redering); }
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
				this.clientDataIds.Clear();
				// A list field not in subtype 3 is skipped and leaves the list empty, since it was
				// cleared above.
				if (_subtype_ != 3)
				{
					s.unmarshalSkipVar(_subtype_);
					break;
				}
				temp = s.unmarshalUInt1();
				// The element byte must be at most 7, because its low three bits are the element
				// subtype. Otherwise the whole list is skipped.
				if ((temp >> 3) != 0)
				{
					s.unmarshalSkipVarSub(temp);
					break;
				}

				_subtype_ = temp & 7;
				int idSize = s.unmarshalUInt();
				// Preallocation is capped at 65536. For example, a count of 70000 reserves 65536
				// slots, and the list grows for the rest as values are added.
				this.clientDataIds.Capacity = idSize < 65536 ? idSize : 65536;
				for (; idSize > 0; idSize--)
				{
					this.clientDataIds.Add(s.unmarshalIntKV(_subtype_));
				}
				break;
			case 2:
				this.clientDataValues.Clear();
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
				int valueSize = s.unmarshalUInt();
				this.clientDataValues.Capacity = valueSize < 65536 ? valueSize : 65536;
				for (; valueSize > 0; valueSize--)
				{
					this.clientDataValues.Add(s.unmarshalIntKV(_subtype_));
				}
				break;
			case 3:
				this.memory = s.unmarshalInt(_subtype_);
				break;
			case 4:
				this.redering = s.unmarshalInt(_subtype_);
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
