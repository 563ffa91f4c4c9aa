/*
 * Holds a petId, a list of skill book integers and a pIndex, and converts them to and from an
 * OctetsStream. petId is written as tag 4 (field 1). The list is field 2 with wire type 3, written
 * via marshal2(11 << 8 | 0) as byte 11 and an element-type byte 0, followed by the count and each
 * element. pIndex is written as field 62, and a 0 byte ends the record. unmarshal reverses these
 * steps and rebuilds the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;



namespace LanraRel.Bean
{
	public class SkillBookDeploy : IBean
	{
		public const int BEAN_TYPE = 167;

		public int pIndex;

		public int petId;

		public List<int> skillBooks;

		public SkillBookDeploy(int petId, ICollection<int> skillBooks)
		{
		  this.petId=petId;
		  // Copies the elements into a new list, so the caller's collection is not shared. null
		  // gives an empty list.
		  this.skillBooks=new List<int>();
		  if (skillBooks != null)
		    this.skillBooks.AddRange(skillBooks);
		}

		public SkillBookDeploy()
		{
		  skillBooks=new List<int>();
		}

		public void reset()
		{
		  petId = 0;
		  skillBooks.Clear();
		}

		public void assign(ref SkillBookDeploy b)
		{
			this.petId = b.petId ;
			// Clears before copying so the list ends up equal to b's list rather than appended to.
			this.skillBooks.Clear();
			if (b.skillBooks != null)
				this.skillBooks.AddRange(b.skillBooks);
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
            return 256;
        }

		public void init()
		{
		  // Replaces the list but leaves petId alone, so petId keeps its old value when field 1 is
		  // absent from the stream.
		  skillBooks=new List<int>();
		}

		public static SkillBookDeploy create()
		{
			SkillBookDeploy _ = new SkillBookDeploy();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (petId != 0) {
		        _os_.marshal1(4).marshal(petId);
		    }
		    // 11 = 2 << 2 | 3, field 2 with wire type 3. For example, [40, 41] writes 11, 0, count
		    // 2, 40, 41. A null or empty list writes nothing.
		    if (skillBooks != null && skillBooks.Count > 0) {
		        _os_.marshal2(11 << 8 | 0).marshalUInt((skillBooks.Count));
		        for(int _i1_=0; _i1_ < skillBooks.Count; ++_i1_) {
		            _os_.marshal((skillBooks[_i1_]));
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
				case 1: petId = _os_.unmarshalInt(_wiretype_);break;
				case 2:
				    // Clearing here keeps only the last occurrence if field 2 appears more than
				    // once.
				    skillBooks.Clear();
				    // A wire type other than 3 means the field is skipped, and skillBooks stays
				    // empty.
				    if (_wiretype_ != 3)
				        _os_.unmarshalSkipVar(_wiretype_);
				    else {
				        // The element-type byte must be zero above its low three bits, and those
				        // bits give the element wire type. Otherwise the field is skipped and the
				        // list stays empty.
				        _wiretype_ = _os_.unmarshalUInt1(); if ((_wiretype_ >> 3) != 0) {
				            _os_.unmarshalSkipVarSub(_wiretype_);          break;
				        }
				        _wiretype_ &= 7;
				        int _j1_=_os_.unmarshalUInt();
				        // Reserves at most 65536 slots up front. Larger counts still load as Add
				        // grows the list.
				        skillBooks.Capacity=_j1_<65536? _j1_:65536;
				        for(;_j1_ > 0; --_j1_) {
				            skillBooks.Add((_os_.unmarshalIntKV(_wiretype_)));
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
