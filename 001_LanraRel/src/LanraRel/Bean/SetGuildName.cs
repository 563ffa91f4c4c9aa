/*
 * Holds a name string and a pIndex, and encodes them as tagged fields in an OctetsStream. The name
 * goes out as field 1 with wire type 1 (tag 5), pIndex as field 62, and a 0 byte ends the fields.
 * The constructors, reset, assign and init each set name to a non-null string, and marshal depends
 * on this when it reads name.Length.
 */
using System;



namespace LanraRel.Bean
{
	public class SetGuildName : IBean
	{
		public const int BEAN_TYPE = 2144;

		public int pIndex;

		public string name;

		public SetGuildName(string name)
		{
		  this.name=name ?? String.Empty;
		}

		public SetGuildName()
		{
		  name = String.Empty;

		}

		public void reset()
		{
		  name = String.Empty;
		}

		public void assign(ref SetGuildName b)
		{
			this.name = b.name ?? String.Empty;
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
		  name = String.Empty;
		}

		public static SetGuildName create()
		{
			SetGuildName _ = new SetGuildName();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    // An empty name is not written. It reads back as the empty string that init sets.
		    if (name.Length > 0) {
		        _os_.marshal1(5).marshal(name);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init empties name first, so a stream without field 1 yields "" rather than the old
			// name. pIndex is not cleared.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: name = _os_.unmarshalString(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Unrecognised tags are skipped by their wire type.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
