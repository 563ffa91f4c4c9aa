/*
 * Holds two integer ids, activeSkillCoreId and attachmentSkillCoreId, plus a pIndex, and converts
 * them to and from an OctetsStream. The ids are fields 1 and 2 (tags 4 and 8) and pIndex is field
 * 62 (tag 248), each written only when non-zero, followed by a 0 byte. unmarshal loops over tags
 * until that 0 and skips unknown fields.
 */
using System;



namespace LanraRel.Bean
{
	public class SkillDeployInfo : IBean
	{
		public const int BEAN_TYPE = 2147287099;

		public int pIndex;

		public int activeSkillCoreId;

		public int attachmentSkillCoreId;

		public SkillDeployInfo(int activeSkillCoreId, int attachmentSkillCoreId)
		{
		  this.activeSkillCoreId=activeSkillCoreId;
		  this.attachmentSkillCoreId=attachmentSkillCoreId;
		}

		public SkillDeployInfo()
		{
		}

		public void reset()
		{
		  // Clears both ids and leaves pIndex as it was.
		  activeSkillCoreId = 0;
		  attachmentSkillCoreId = 0;
		}

		public void assign(ref SkillDeployInfo b)
		{
			this.activeSkillCoreId = b.activeSkillCoreId ;
			this.attachmentSkillCoreId = b.attachmentSkillCoreId ;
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

		public static SkillDeployInfo create()
		{
			SkillDeployInfo _ = new SkillDeployInfo();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (activeSkillCoreId != 0) {
		        // For example, activeSkillCoreId = 5 and attachmentSkillCoreId = 0 write 4, 5 and
		        // then only the trailing tags.
		        _os_.marshal1(4).marshal(activeSkillCoreId);
		    }
		    if (attachmentSkillCoreId != 0) {
		        // 8 = 2 << 2 | 0, field 2, read back by case 2.
		        _os_.marshal1(8).marshal(attachmentSkillCoreId);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init is empty, so ids missing from the stream keep this object's earlier values.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: activeSkillCoreId = _os_.unmarshalInt(_wiretype_);break;
				case 2: attachmentSkillCoreId = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Any other field number is skipped by its wire type.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
