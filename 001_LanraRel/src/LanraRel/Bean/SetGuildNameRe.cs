/*
 * Holds a result code ret, a name and a pIndex, and encodes them as tagged fields: ret as field 1
 * (tag 4), name as field 2 with wire type 1 (tag 9), pIndex as field 62, then a 0 terminator.
 * unmarshal reverses this by reading tags until the 0. As in the other beans, zero or empty values
 * are left out of the stream.
 */
using System;



namespace LanraRel.Bean
{
	public class SetGuildNameRe : IBean
	{
		public const int BEAN_TYPE = 2145;

		public int pIndex;


		public int ret;

		public string name;

		public SetGuildNameRe(int ret, string name)
		{
		  this.ret=ret;
		  // A null argument is stored as String.Empty, which keeps name.Length in marshal usable.
		  this.name=name ?? String.Empty;
		}

		public SetGuildNameRe()
		{
		  name = String.Empty;

		}

		public void reset()
		{
		  ret = 0;
		  name = String.Empty;
		}

		public void assign(ref SetGuildNameRe b)
		{
			this.ret = b.ret ;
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

		public static SetGuildNameRe create()
		{
			SetGuildNameRe _ = new SetGuildNameRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (ret != 0) {
		        _os_.marshal1(4).marshal(ret);
		    }
		    if (name.Length > 0) {
		        // 9 = 2 << 2 | 1, which is field 2 with the same string wire type as tag 5 in
		        // SetGuildName.
		        _os_.marshal1(9).marshal(name);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init resets only name. ret and pIndex keep their previous values if the stream omits
			// them.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: ret = _os_.unmarshalInt(_wiretype_);break;
				case 2: name = _os_.unmarshalString(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Skips unknown fields so that a stream with extra fields still decodes.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
