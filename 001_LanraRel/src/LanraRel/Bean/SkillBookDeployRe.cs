/*
 * Holds a petId, a result code ret, appearanceVersion, petVersion and a pIndex as integers, and
 * encodes them as tagged fields: tags 4, 8, 12 and 16 for fields 1 to 4 and tag 248 for pIndex,
 * then a 0 byte. Zero values are omitted. unmarshal reads tags until the 0, so a field missing
 * from the stream is left with whatever value the object already had.
 */
using System;



namespace LanraRel.Bean
{
	public class SkillBookDeployRe : IBean
	{
		public const int BEAN_TYPE = 168;

		public int pIndex;

		public int petId;

		public int ret;

		public int appearanceVersion;

		public int petVersion;

		public SkillBookDeployRe(int petId, int ret, int appearanceVersion, int petVersion)
		{
		  this.petId=petId;
		  this.ret=ret;
		  this.appearanceVersion=appearanceVersion;
		  this.petVersion=petVersion;
		}

		public SkillBookDeployRe()
		{
		}

		public void reset()
		{
		  // Clears all four payload fields but not pIndex. assign likewise copies only these four.
		  petId = 0;
		  ret = 0;
		  appearanceVersion = 0;
		  petVersion = 0;
		}

		public void assign(ref SkillBookDeployRe b)
		{
			this.petId = b.petId ;
			this.ret = b.ret ;
			this.appearanceVersion = b.appearanceVersion ;
			this.petVersion = b.petVersion ;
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

		public static SkillBookDeployRe create()
		{
			SkillBookDeployRe _ = new SkillBookDeployRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (petId != 0) {
		        _os_.marshal1(4).marshal(petId);
		    }
		    if (ret != 0) {
		        _os_.marshal1(8).marshal(ret);
		    }
		    if (appearanceVersion != 0) {
		        _os_.marshal1(12).marshal(appearanceVersion);
		    }
		    if (petVersion != 0) {
		        // 16 = 4 << 2 | 0, field 4, matched by case 4 on read. For example, petVersion = 2
		        // writes 16 then 2.
		        _os_.marshal1(16).marshal(petVersion);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init is empty, so a reused object keeps earlier values for any field the stream
			// omits.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: petId = _os_.unmarshalInt(_wiretype_);break;
				case 2: ret = _os_.unmarshalInt(_wiretype_);break;
				case 3: appearanceVersion = _os_.unmarshalInt(_wiretype_);break;
				case 4: petVersion = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Unknown field numbers are skipped by wire type.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
