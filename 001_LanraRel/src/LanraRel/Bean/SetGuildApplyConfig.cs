/*
 * Holds an integer applyConfig and a pIndex, and converts them to and from an OctetsStream as
 * tagged fields. marshal writes each non-zero field as a one-byte tag, (field number << 2) | wire
 * type, followed by its value, and ends with a 0 byte. unmarshal reads tags until that 0, fills
 * the fields it knows and skips the rest.
 */
using System;



namespace LanraRel.Bean
{
	public class SetGuildApplyConfig : IBean
	{
		public const int BEAN_TYPE = 307;

		public int pIndex;

		public int applyConfig;

		public SetGuildApplyConfig(int applyConfig)
		{
		  this.applyConfig=applyConfig;
		}

		public SetGuildApplyConfig()
		{

		}

		public void reset()
		{
		  applyConfig = 0;
		}

		public void assign(ref SetGuildApplyConfig b)
		{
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

		public static SetGuildApplyConfig create()
		{
			SetGuildApplyConfig _ = new SetGuildApplyConfig();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    // Zero is not written, so 0 and an absent field read back the same way. For example,
		    // applyConfig = 3 writes byte 4 (field 1, wire type 0) and then the value 3.
		    if (applyConfig != 0) {
		        _os_.marshal1(4).marshal(applyConfig);
		    }
		    if (pIndex != 0) {
		        // 62 << 2 | 0 = 248 means field 62 with wire type 0. unmarshal matches it as 248
		        // >> 2 = 62, which it spells 31 << 1 | 0.
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init clears nothing in this bean, so any field missing from the stream keeps the
			// value this object already held.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: applyConfig = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Unknown field numbers are skipped according to their wire type, so a stream
				// carrying extra fields still reads.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
