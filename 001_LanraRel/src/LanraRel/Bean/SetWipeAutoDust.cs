/*
 * Holds a list of integers, autoQuality, and a pIndex, and encodes the list as a single tagged
 * field. marshal writes tag 7 (field 1, wire type 3), an element-type byte 0, the element count
 * and then each integer. unmarshal checks those header bytes and rebuilds the list. pIndex follows
 * as field 62, and a 0 byte ends the record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;



namespace LanraRel.Bean
{
	public class SetWipeAutoDust : IBean
	{
		public const int BEAN_TYPE = 108;

		public int pIndex;

		public List<int> autoQuality;

		public SetWipeAutoDust(ICollection<int> autoQuality)
		{
		  // Copies the elements into a fresh list, so the bean does not share the caller's
		  // collection. null gives an empty list.
		  this.autoQuality=new List<int>();
		  if (autoQuality != null)
		    this.autoQuality.AddRange(autoQuality);
		}

		public SetWipeAutoDust()
		{
		  autoQuality=new List<int>();
		}

		public void reset()
		{
		  autoQuality.Clear();
		}

		public void assign(ref SetWipeAutoDust b)
		{
			// Clears before copying so the result matches b's list instead of growing it.
			this.autoQuality.Clear();
			if (b.autoQuality != null)
				this.autoQuality.AddRange(b.autoQuality);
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
		  // Swaps in a new list rather than clearing, so a list reference taken earlier is left
		  // intact when unmarshal runs.
		  autoQuality=new List<int>();
		}

		public static SetWipeAutoDust create()
		{
			SetWipeAutoDust _ = new SetWipeAutoDust();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    // Nothing is written for a null or empty list. For example, [2, 4, 6] writes 7, 0,
		    // count 3, then 2, 4 and 6.
		    if (autoQuality != null && autoQuality.Count > 0) {
		        _os_.marshal2(7 << 8 | 0).marshalUInt((autoQuality.Count));
		        for(int _i1_=0; _i1_ < autoQuality.Count; ++_i1_) {
		            _os_.marshal((autoQuality[_i1_]));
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
				    // If field 1 occurs more than once, only its last occurrence survives.
				    autoQuality.Clear();
				    // A field 1 with any wire type other than 3 is skipped, and the list stays
				    // empty.
				    if (_wiretype_ != 3)
				        _os_.unmarshalSkipVar(_wiretype_);
				    else {
				        // The second header byte must be zero above bit 2, and its low three bits
				        // give the element wire type. Otherwise the field is skipped and the list
				        // stays empty.
				        _wiretype_ = _os_.unmarshalUInt1(); if ((_wiretype_ >> 3) != 0) {
				            _os_.unmarshalSkipVarSub(_wiretype_);          break;
				        }
				        _wiretype_ &= 7;
				        int _j1_=_os_.unmarshalUInt();
				        // Reserves at most 65536 slots up front. Larger counts still load as Add
				        // grows the list.
				        autoQuality.Capacity=_j1_<65536? _j1_:65536;
				        for(;_j1_ > 0; --_j1_) {
				            autoQuality.Add((_os_.unmarshalIntKV(_wiretype_)));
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
