/*
 * Carries no payload of its own, only pIndex, and converts it to and from an OctetsStream. marshal
 * writes pIndex as tag 248 when it is non-zero and then a 0 byte, so a bean with pIndex = 0
 * encodes to the single byte 0. unmarshal reads tags until the 0 and skips everything except field
 * 62.
 */
using System;



namespace LanraRel.Bean
{
	public class ShareSuccess : IBean
	{
		public const int BEAN_TYPE = 851;

		public int pIndex;

		public ShareSuccess()
		{
		  
		}

		/// <summary>
		/// With no payload fields, there is nothing for reset or assign to do, and pIndex is not
		/// cleared or copied.
		/// </summary>
		public void reset()
		{
		}

		public void assign(ref ShareSuccess b)
		{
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

		public static ShareSuccess create()
		{
			ShareSuccess _ = new ShareSuccess();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init does nothing, so pIndex keeps its earlier value when the stream lacks field 62.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Every other field number is skipped according to its wire type.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
