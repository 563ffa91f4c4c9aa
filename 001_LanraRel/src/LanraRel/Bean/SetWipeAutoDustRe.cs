/*
 * Holds a result code ret and a pIndex. It writes ret as tag 4 (field 1) and pIndex as tag 248
 * (field 62), each only when non-zero, then a 0 byte, and reads them back by looping over tags
 * until that 0.
 */
using System;



namespace LanraRel.Bean
{
	public class SetWipeAutoDustRe : IBean
	{
		public const int BEAN_TYPE = 109;

		public int pIndex;


		public int ret;

		public SetWipeAutoDustRe(int ret)
		{
		  this.ret=ret;
		}

		public SetWipeAutoDustRe()
		{
		}

		public void reset()
		{
		  // Only ret is reset. pIndex is not touched here or copied by assign.
		  ret = 0;
		}

		public void assign(ref SetWipeAutoDustRe b)
		{
			this.ret = b.ret ;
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
		}

		public static SetWipeAutoDustRe create()
		{
			SetWipeAutoDustRe _ = new SetWipeAutoDustRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (ret != 0) {
		        // For example, ret = 1 writes 4 then 1, and ret = 0 writes nothing for this field.
		        _os_.marshal1(4).marshal(ret);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init is empty, so ret keeps its prior value if the stream has no field 1.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: ret = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Unknown tags are skipped by their wire type.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
