/*
 * Message of type 1313 carrying a list of BagItem beans as field 1, plus pIndex. A non-empty list
 * is written as a two-byte header, the element count, then each item. On decode, field 1 must
 * carry type bits 3 and an element subtype byte with no bits above the low three; otherwise the
 * field is skipped and the list stays empty. Each element is decoded into a fresh
 * BagItem.create().
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class ChangeEquipBag : IBean
	{
		public const int BEAN_TYPE = 1313;
		public int pIndex;
		public List<BagItem> equipPiece;

		public ChangeEquipBag(ICollection<BagItem> equipPiece)
		{
			this.equipPiece = new List<BagItem>();
			if ( equipPiece != null ) this.equipPiece.AddRange( equipPiece );
		}

		public ChangeEquipBag()
		{
			this.equipPiece = new List<BagItem>();
		}

		public void reset()
		{
			this.equipPiece.Clear();
		}

		public void assign(ref ChangeEquipBag b)
		{
			this.equipPiece.Clear();
			if ( b.equipPiece != null ) this.equipPiece.AddRange( b.equipPiece );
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
			return 1024;
		}

		public void init()
		{
			this.equipPiece = new List<BagItem>();
		}

		// 创建变量： XXX.create().xxx;
		public static ChangeEquipBag create() 
		{ 
			ChangeEquipBag v = new ChangeEquipBag();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.equipPiece != null && this.equipPiece.Count > 0 )
			{
				// 1794 is 0x0702: 0x07 is field 1 with type bits 3, and 0x02 is the element type
				// that unmarshal reads as the second byte and passes to unmarshalBeanKV.
				_os_.marshal2(1794);
				// write vector size
				_os_.marshalUInt(this.equipPiece.Count);
				// write items
				for ( int i = 0; i < this.equipPiece.Count; i++ ) _os_.marshal(this.equipPiece[i]);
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
			init();
			while ( true )
			{
				int tag = _os_.unmarshalUInt1();
				int tag_type = tag & 0x3;
				switch ( tag >> 2 )
				{
					case 0: return _os_;
					case 1:
					{
						this.equipPiece.Clear();
						// If field 1 is not encoded as a collection, the whole field is skipped
						// and the list stays empty from the Clear above.
						if ( tag_type != 3 ) { _os_.unmarshalSkipVar(tag_type); break; }
						// read map tag
						tag_type = _os_.unmarshalUInt1();
						if ( ( tag_type >> 3 ) != 0 ) { _os_.unmarshalSkipVarSub(tag_type ); break; }
						tag_type &= 0x7;
						// read map size
						int map_size = _os_.unmarshalUInt();
						// The cap limits only the upfront allocation. With map_size 100000,
						// capacity starts at 65536, the loop still reads all 100000 items, and the
						// list grows as it goes.
						this.equipPiece.Capacity = ( map_size < 65536 ) ? map_size : 65536;
						// read items
						for ( ; map_size > 0; map_size-- ) this.equipPiece.Add(_os_.unmarshalBeanKV(BagItem.create(), tag_type));
						break;
					}
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
