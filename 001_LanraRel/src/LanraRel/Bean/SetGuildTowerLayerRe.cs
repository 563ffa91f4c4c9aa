/*
 * Holds a result code ret and a pIndex. It writes ret as tag 4 (field 1, wire type 0) and pIndex
 * as tag 248 (field 62) when they are non-zero, then a 0 byte, and reads them back by looping over
 * tags until that 0.
 */
using System;



namespace LanraRel.Bean
{
	public class SetGuildTowerLayerRe : IBean
	{
		public const int BEAN_TYPE = 121414;

		public int pIndex;


		public int ret;

		public SetGuildTowerLayerRe(int ret)
		{
		  this.ret=ret;
		}

		public SetGuildTowerLayerRe()
		{
		}

		public void reset()
		{
		  // Only ret is cleared. pIndex is left as it was, and assign does not copy it either.
		  ret = 0;
		}

		public void assign(ref SetGuildTowerLayerRe b)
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

		public static SetGuildTowerLayerRe create()
		{
			SetGuildTowerLayerRe _ = new SetGuildTowerLayerRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (ret != 0) {
		        // A ret of 0 is not written, so the reader sees no field and leaves ret unchanged.
		        _os_.marshal1(4).marshal(ret);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init does nothing here, so a reused object keeps its old ret when field 1 is absent.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: ret = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Skips any field it does not recognise.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
