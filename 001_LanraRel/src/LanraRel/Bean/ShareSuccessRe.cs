/*
 * Holds a result code ret and a pIndex. It writes ret as tag 4 (field 1) and pIndex as tag 248
 * (field 62) when they are non-zero, followed by a 0 byte. unmarshal loops over the tags until
 * that 0 and skips any field it does not know.
 */
using System;



namespace LanraRel.Bean
{
	public class ShareSuccessRe : IBean
	{
		public const int BEAN_TYPE = 852;

		public int pIndex;


		public int ret;

		public ShareSuccessRe(int ret)
		{
		  this.ret=ret;
		}

		public ShareSuccessRe()
		{
		}

		public void reset()
		{
		  // Clears ret only. pIndex stays as it was.
		  ret = 0;
		}

		public void assign(ref ShareSuccessRe b)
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

		public static ShareSuccessRe create()
		{
			ShareSuccessRe _ = new ShareSuccessRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (ret != 0) {
		        // Zero is omitted, so a reader that receives no field 1 leaves ret unchanged.
		        _os_.marshal1(4).marshal(ret);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init is empty, so a reused object keeps its old ret and pIndex when they are absent
			// from the stream.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: ret = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
