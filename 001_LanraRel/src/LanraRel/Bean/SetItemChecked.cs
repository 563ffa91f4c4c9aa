/*
 * Holds a list of integer item positions and a pIndex, and encodes the list as one tagged field.
 * marshal writes tag 7 (field 1, wire type 3) and then an element-type byte 0 via marshal2(7 << 8
 * | 0), followed by the count and each integer. unmarshal reads those bytes back in the same order
 * and rebuilds the list. pIndex is written as field 62, and a 0 byte ends the record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;



namespace LanraRel.Bean
{
	public class SetItemChecked : IBean
	{
		public const int BEAN_TYPE = 47;

		public int pIndex;

		public List<int> item_positions;

		public SetItemChecked(ICollection<int> item_positions)
		{
		  // Copies the elements into a new list, so later changes to the caller's collection do
		  // not reach this bean. A null argument gives an empty list.
		  this.item_positions=new List<int>();
		  if (item_positions != null)
		    this.item_positions.AddRange(item_positions);
		}

		public SetItemChecked()
		{
		  item_positions=new List<int>();
		}

		public void reset()
		{
		  item_positions.Clear();
		}

		public void assign(ref SetItemChecked b)
		{
			// Clearing first makes the result equal to b's contents rather than appending to the
			// current ones.
			this.item_positions.Clear();
			if (b.item_positions != null)
				this.item_positions.AddRange(b.item_positions);
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

	public int reType() {
		return 0;
	}

		public int initSize()
		{
			return 64;
		}

	public int getPIndex() {
		return pIndex;
	}

	public void setPIndex(int pIndex) {
		this.pIndex = pIndex;
	}

        public int maxSize()
        {
            return 1024;
        }

		public void init()
		{
		  // Replaces the list object instead of clearing it, so a list reference taken earlier is
		  // not altered when unmarshal runs.
		  item_positions=new List<int>();
		}

		public static SetItemChecked create()
		{
			SetItemChecked _ = new SetItemChecked();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    // A null or empty list writes nothing. For example, [5, 9] writes bytes 7 and 0, then
		    // the count 2, then 5 and 9.
		    if (item_positions != null && item_positions.Count > 0) {
		        _os_.marshal2(7 << 8 | 0).marshalUInt((item_positions.Count));
		        for(int _i1_=0; _i1_ < item_positions.Count; ++_i1_) {
		            _os_.marshal((item_positions[_i1_]));
		        }
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1:
				    // Clearing here means that when field 1 appears twice, only its last
				    // occurrence remains.
				    item_positions.Clear();
				    // Field 1 must carry wire type 3. Any other wire type is skipped and the list
				    // stays empty.
				    if (_wiretype_ != 3)
				        _os_.unmarshalSkipVar(_wiretype_);
				    else {
				        // This second byte must have zero above its low three bits, and those
				        // three bits give the element wire type. marshal writes 0 here.
				        _wiretype_ = _os_.unmarshalUInt1(); if ((_wiretype_ >> 3) != 0) {
				            _os_.unmarshalSkipVarSub(_wiretype_);          break;
				        }
				        _wiretype_ &= 7;
				        int _j1_=_os_.unmarshalUInt();
				        // Pre-sizes the list but reserves at most 65536 slots. A larger count
				        // still loads, because Add grows the list.
				        item_positions.Capacity=_j1_<65536? _j1_:65536;
				        for(;_j1_ > 0; --_j1_) {
				            item_positions.Add((_os_.unmarshalIntKV(_wiretype_)));
				        }
				    }
				    break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
