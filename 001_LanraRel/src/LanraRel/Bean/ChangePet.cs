/*
 * Message of type 125 carrying a list of ints (newStates, field 1), a list of PetGroup beans
 * (newGroupStats, field 2) and pIndex. Both lists belong to the instance: the constructors and
 * assign copy elements into its own lists, and init replaces them with new ones before each
 * decode. Each non-empty list is written as a two-byte collection header, a count and the items.
 * unmarshal checks the header, caps the preallocated capacity and reads exactly the declared
 * number of elements.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class ChangePet : IBean
	{
		public const int BEAN_TYPE = 125;
		public int pIndex;
		public List<int> newStates;
		public List<PetGroup> newGroupStats;

		/// <summary>
		/// A null collection argument leaves the matching list empty instead of null.
		/// </summary>
		public ChangePet(ICollection<int> newStates, ICollection<PetGroup> newGroupStats)
		{
			this.newStates = new List<int>();
			if ( newStates != null ) this.newStates.AddRange( newStates );
			this.newGroupStats = new List<PetGroup>();
			if ( newGroupStats != null ) this.newGroupStats.AddRange( newGroupStats );
		}

		public ChangePet()
		{
			this.newStates = new List<int>();
			this.newGroupStats = new List<PetGroup>();
		}

		public void reset()
		{
			this.newStates.Clear();
			this.newGroupStats.Clear();
		}

		public void assign(ref ChangePet b)
		{
			this.newStates.Clear();
			if ( b.newStates != null ) this.newStates.AddRange( b.newStates );
			this.newGroupStats.Clear();
			if ( b.newGroupStats != null ) this.newGroupStats.AddRange( b.newGroupStats );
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
		public static ChangePet create() 
		{ 
			ChangePet v = new ChangePet();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.newStates != null && this.newStates.Count > 0 )
			{
				// 1792 is 0x0700: field 1 with type bits 3 in 0x07, and element type 0 in the
				// second byte, which unmarshal hands to unmarshalIntKV.
				_os_.marshal2(1792);
				// write vector size
				_os_.marshalUInt(this.newStates.Count);
				// write items
				for ( int i = 0; i < this.newStates.Count; i++ ) _os_.marshal(this.newStates[i]);
			}
			if ( this.newGroupStats != null && this.newGroupStats.Count > 0 )
			{
				// 2818 is 0x0B02: 0x0B is field 2 (2 << 2) with type bits 3, and element type 2
				// marks bean items read by unmarshalBeanKV.
				_os_.marshal2(2818);
				// write vector size
				_os_.marshalUInt(this.newGroupStats.Count);
				// write items
				for ( int i = 0; i < this.newGroupStats.Count; i++ ) _os_.marshal(this.newGroupStats[i]);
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
			// init allocates new lists, so lists taken from this instance before the call stay as
			// they were, and a missing list field decodes as empty.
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
						this.newStates.Clear();
						if ( tag_type != 3 ) { _os_.unmarshalSkipVar(tag_type); break; }
						// read map tag
						tag_type = _os_.unmarshalUInt1();
						// A subtype byte with any bit above the low three is not a form this
						// reader decodes; unmarshalSkipVarSub consumes it and the list stays
						// empty.
						if ( ( tag_type >> 3 ) != 0 ) { _os_.unmarshalSkipVarSub(tag_type ); break; }
						tag_type &= 0x7;
						// read map size
						int map_size = _os_.unmarshalUInt();
						// The cap bounds only the initial allocation: a count of 3 reserves 3
						// slots, while a count of 200000 reserves 65536 and the list grows as the
						// loop adds the rest.
						this.newStates.Capacity = ( map_size < 65536 ) ? map_size : 65536;
						// read items
						for ( ; map_size > 0; map_size-- ) this.newStates.Add(_os_.unmarshalIntKV(tag_type));
						break;
					}
					case 2:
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
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
