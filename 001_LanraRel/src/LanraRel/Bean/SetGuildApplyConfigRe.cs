/*
 * Holds a result code ret, an applyConfig value and a pIndex, and writes them as tagged fields
 * into an OctetsStream: ret as field 1 (tag 4), applyConfig as field 2 (tag 8) and pIndex as field
 * 62, followed by a 0 byte. unmarshal loops over the tags until it reads that 0. It switches on
 * tag >> 2 and passes tag & 3 as the wire type.
 */
using System;



namespace LanraRel.Bean
{
	public class SetGuildApplyConfigRe : IBean
	{
		public const int BEAN_TYPE = 308;

		public int pIndex;


		public int ret;

		public int applyConfig;

		public SetGuildApplyConfigRe(int ret, int applyConfig)
		{
		  this.ret=ret;
		  this.applyConfig=applyConfig;
		}

		public SetGuildApplyConfigRe()
		{

		}

		/// <summary>
		/// Clears ret and applyConfig but leaves pIndex. assign likewise copies only those two
		/// fields.
		/// </summary>
		public void reset()
		{
		  ret = 0;
		  applyConfig = 0;
		}

		public void assign(ref SetGuildApplyConfigRe b)
		{
			this.ret = b.ret ;
			this.applyConfig = b.applyConfig ;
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
		}

		public static SetGuildApplyConfigRe create()
		{
			SetGuildApplyConfigRe _ = new SetGuildApplyConfigRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (ret != 0) {
		        _os_.marshal1(4).marshal(ret);
		    }
		    if (applyConfig != 0) {
		        // 8 = 2 << 2 | 0, which the reader matches as case 2.
		        _os_.marshal1(8).marshal(applyConfig);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init is empty, so ret, applyConfig and pIndex keep their earlier values when the
			// stream omits them.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: ret = _os_.unmarshalInt(_wiretype_);break;
				case 2: applyConfig = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Fields this bean does not know are skipped by wire type instead of stopping the
				// read.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
