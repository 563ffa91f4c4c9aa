/*
 * Message of type 127 carrying ret, equipPosition, removed, an embedded BagItem equip, groupId,
 * petVersion and pIndex. The int fields go out as field ids 1, 2, 3, 5, 10 and 62 when non-zero.
 * equip is marshalled as a nested bean under field 4 and removed again if it produced almost
 * nothing. The constructor, assign and reset work on equip in place through BagItem's own methods,
 * while init replaces it before decoding.
 */
using System;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class ChangePetEquipRe : IBean
	{
		public const int BEAN_TYPE = 127;
		public int pIndex;
		public int ret;
		public int equipPosition;
		public int removed;
		public BagItem equip;
		public int groupId;
		public int petVersion;

		public ChangePetEquipRe(int ret, int equipPosition, int removed, BagItem equip, int groupId, int petVersion)
		{
			this.ret = ret;
			this.equipPosition = equipPosition;
			this.removed = removed;
			// equip starts as a fresh BagItem and a given one is copied in through assign, so a
			// null argument leaves a default item instead of null.
			this.equip = BagItem.create();
			if ( equip != null ) this.equip.assign(ref equip);
			this.groupId = groupId;
			this.petVersion = petVersion;
		}

		public ChangePetEquipRe()
		{
			this.equip = BagItem.create();
		}

		public void reset()
		{
			this.ret = 0;
			this.equipPosition = 0;
			this.removed = 0;
			this.equip.reset();
			this.groupId = 0;
			this.petVersion = 0;
		}

		public void assign(ref ChangePetEquipRe b)
		{
			this.ret = b.ret;
			this.equipPosition = b.equipPosition;
			this.removed = b.removed;
			this.equip.assign(ref b.equip);
			this.groupId = b.groupId;
			this.petVersion = b.petVersion;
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
			return 64; 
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
			this.equip = BagItem.create();
		}

		// 创建变量： XXX.create().xxx;
		public static ChangePetEquipRe create() 
		{ 
			ChangePetEquipRe v = new ChangePetEquipRe();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.ret != 0 )
			{
				_os_.marshal1(4);
				_os_.marshal(this.ret);
			}
			if ( this.equipPosition != 0 )
			{
				_os_.marshal1(8);
				_os_.marshal(this.equipPosition);
			}
			if ( this.removed != 0 )
			{
				_os_.marshal1(12);
				_os_.marshal(this.removed);
			}
			// Records the stream length before the nested bean so the field can be rolled back.
			int _pos_ = _os_.size();
			this.equip.marshal(_os_.marshal1(18));
			// Fewer than 3 bytes means only tag 18 (field 4, type bits 2) plus a single byte from
			// equip.marshal were written. In that case resize cuts the field back, so nothing is
			// sent for it.
			if ( (_os_.size() - _pos_) < 3 ) _os_.resize(_pos_);
			if ( this.groupId != 0 )
			{
				_os_.marshal1(20);
				_os_.marshal(this.groupId);
			}
			if ( this.petVersion != 0 )
			{
				_os_.marshal1(40);
				_os_.marshal(this.petVersion);
			}
			if ( this.pIndex != 0 )
			{
				_os_.marshal1(248);
				_os_.marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init gives equip a new BagItem, so a stream without field 4 yields a default item;
			// the int fields keep their earlier values when absent.
			init();
			while ( true )
			{
				int tag = _os_.unmarshalUInt1();
				int tag_type = tag & 0x3;
				switch ( tag >> 2 )
				{
					case 0: return _os_;
					case 1: this.ret = _os_.unmarshalInt(tag_type); break;
					case 2: this.equipPosition = _os_.unmarshalInt(tag_type); break;
					case 3: this.removed = _os_.unmarshalInt(tag_type); break;
					// unmarshalBean decodes into the equip instance that init just created.
					case 4: _os_.unmarshalBean(this.equip, tag_type); break;
					case 5: this.groupId = _os_.unmarshalInt(tag_type); break;
					case 10: this.petVersion = _os_.unmarshalInt(tag_type); break;
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
