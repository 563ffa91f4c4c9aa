/*
 * Message of type 126 carrying ret, the lists newStates and newGroupStats, petVersion and pIndex.
 * Compared with ChangePet, the lists move to fields 2 and 3, with ret at field 1 and petVersion at
 * field 10. marshal writes each int only when non-zero and each list only when non-empty, as a
 * collection header, a count and the items, then ends with a zero byte. unmarshal rebuilds the
 * lists in fresh instances created by init.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class ChangePetRe : IBean
	{
		public const int BEAN_TYPE = 126;
		public int pIndex;
		public int ret;
		public List<int> newStates;
		public List<PetGroup> newGroupStats;
		public int petVersion;

		/// <summary>
		/// Elements are copied into the instance's own lists, and a null collection gives an empty
		/// list.
		/// </summary>
		public ChangePetRe(int ret, ICollection<int> newStates, ICollection<PetGroup> newGroupStats, int petVersion)
		{
			this.ret = ret;
			this.newStates = new List<int>();
			if ( newStates != null ) this.newStates.AddRange( newStates );
			this.newGroupStats = new List<PetGroup>();
			if ( newGroupStats != null ) this.newGroupStats.AddRange( newGroupStats );
			this.petVersion = petVersion;
		}

		public ChangePetRe()
		{
			this.newStates = new List<int>();
			this.newGroupStats = new List<PetGroup>();
		}

		/// <summary>
		/// The lists are cleared in place, so a caller holding one of them sees it emptied; pIndex
		/// is left unchanged.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
			this.newStates.Clear();
			this.newGroupStats.Clear();
			this.petVersion = 0;
		}

		/// <summary>
		/// AddRange copies the elements of b's lists, not the list objects, so adding to or
		/// removing from b's lists later does not affect these.
		/// </summary>
		public void assign(ref ChangePetRe b)
		{
			this.ret = b.ret;
			this.newStates.Clear();
			if ( b.newStates != null ) this.newStates.AddRange( b.newStates );
			this.newGroupStats.Clear();
			if ( b.newGroupStats != null ) this.newGroupStats.AddRange( b.newGroupStats );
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
			this.newStates = new List<int>();
			this.newGroupStats = new List<PetGroup>();
		}

		// 创建变量： XXX.create().xxx;
		public static ChangePetRe create() 
		{ 
			ChangePetRe v = new ChangePetRe();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.ret != 0 )
			{
				_os_.marshal1(4);
				_os_.marshal(this.ret);
			}
			if ( this.newStates != null && this.newStates.Count > 0 )
			{
				// 2816 is 0x0B00: field 2 with type bits 3 and element type 0, so case 2 reads the
				// int list with unmarshalIntKV.
				_os_.marshal2(2816);
				// write vector size
				_os_.marshalUInt(this.newStates.Count);
				// write items
				for ( int i = 0; i < this.newStates.Count; i++ ) _os_.marshal(this.newStates[i]);
			}
			if ( this.newGroupStats != null && this.newGroupStats.Count > 0 )
			{
				// 3842 is 0x0F02: 0x0F is field 3 (3 << 2 | 3), and element type 2 marks PetGroup
				// beans for case 3.
				_os_.marshal2(3842);
				// write vector size
				_os_.marshalUInt(this.newGroupStats.Count);
				// write items
				for ( int i = 0; i < this.newGroupStats.Count; i++ ) _os_.marshal(this.newGroupStats[i]);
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
			// init replaces both lists before reading, so missing list fields decode as empty,
			// while ret and petVersion keep their prior values when absent.
			init();
			while ( true )
			{
				int tag = _os_.unmarshalUInt1();
				int tag_type = tag & 0x3;
				switch ( tag >> 2 )
				{
					case 0: return _os_;
					case 1: this.ret = _os_.unmarshalInt(tag_type); break;
					case 2:
					{
						this.newStates.Clear();
						// A field 2 with other type bits is skipped according to those bits,
						// leaving newStates empty.
						if ( tag_type != 3 ) { _os_.unmarshalSkipVar(tag_type); break; }
						// read map tag
						tag_type = _os_.unmarshalUInt1();
						if ( ( tag_type >> 3 ) != 0 ) { _os_.unmarshalSkipVarSub(tag_type ); break; }
						tag_type &= 0x7;
						// read map size
						int map_size = _os_.unmarshalUInt();
						// The 65536 cap applies only to preallocation: with a declared size of
						// 70000, 65536 slots are reserved and all 70000 ints are still read.
						this.newStates.Capacity = ( map_size < 65536 ) ? map_size : 65536;
						// read items
						for ( ; map_size > 0; map_size-- ) this.newStates.Add(_os_.unmarshalIntKV(tag_type));
						break;
					}
					case 3:
					{
						this.newGroupStats.Clear();
						if ( tag_type != 3 ) { _os_.unmarshalSkipVar(tag_type); break; }
						// read map tag
						tag_type = _os_.unmarshalUInt1();
						if ( ( tag_type >> 3 ) != 0 ) { _os_.unmarshalSkipVarSub(tag_type ); break; }
						tag_type &= 0x7;
						// read map size
						int map_size = _os_.unmarshalUInt();
						this.newGroupStats.Capacity = ( map_size < 65536 ) ? map_size : 65536;
						// read items
						for ( ; map_size > 0; map_size-- ) this.newGroupStats.Add(_os_.unmarshalBeanKV(PetGroup.create(), tag_type));
						break;
					}
					// petVersion is field 10, matching tag 40 in marshal.
					case 10: this.petVersion = _os_.unmarshalInt(tag_type); break;
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
