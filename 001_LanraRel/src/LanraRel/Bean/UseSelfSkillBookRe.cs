/*
 * Holds a skill book id, its level, an appearance version and pIndex. It writes them as
 * OctetsStream fields 1, 2, 3 and 62 when non-zero and closes with a zero tag. Reading stores the
 * known fields and skips the rest until the zero tag.
 */
namespace LanraRel.Bean
{
	public class UseSelfSkillBookRe : IBean
	{
		public const int BEAN_TYPE = 166;
		public int pIndex;
		public int selfSkillBookId;
		public int selfSkillBookLevel;
		public int appearanceVersion;
		public UseSelfSkillBookRe(int selfSkillBookId, int selfSkillBookLevel, int appearanceVersion)
		{
			this.selfSkillBookId = selfSkillBookId;
			this.selfSkillBookLevel = selfSkillBookLevel;
			this.appearanceVersion = appearanceVersion;
		}
		public UseSelfSkillBookRe()
		{
		}
		public void reset()
		{
			this.selfSkillBookId = 0;
			this.selfSkillBookLevel = 0;
			this.appearanceVersion = 0;
		}
		public void assign(ref UseSelfSkillBookRe b)
		{
			this.selfSkillBookId = b.selfSkillBookId;
			this.selfSkillBookLevel = b.selfSkillBookLevel;
			this.appearanceVersion = b.appearanceVersion;
		}
		public int Type()
		{
			return 166;
		}
		public int reType()
		{
			return 0;
		}
		public int initSize()
		{
			return 64;
		}
		public int getPIndex()
		{
			return this.pIndex;
		}
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		public void init()
		{
		}
		public static UseSelfSkillBookRe create()
		{
			UseSelfSkillBookRe result = new UseSelfSkillBookRe();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.selfSkillBookId != 0)
			{
				s.marshal1(4).marshal(this.selfSkillBookId);
			}
			if (this.selfSkillBookLevel != 0)
			{
				s.marshal1(8).marshal(this.selfSkillBookLevel);
			}
			if (this.appearanceVersion != 0)
			{
				// Tags 4, 8 and 12 are fields 1, 2 and 3 with kind 0, the kind the reader hands to
				// unmarshalInt.
				s.marshal1(12).marshal(this.appearanceVersion);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty, so fields absent from the stream keep the values this object already
			// had.
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int size = num & 3;
				int num2 = num >> 2;
				switch (num2)
				{
				case 0:
					return s;
				case 1:
					this.selfSkillBookId = s.unmarshalInt(size);
					break;
				case 2:
					this.selfSkillBookLevel = s.unmarshalInt(size);
					break;
				case 3:
					this.appearanceVersion = s.unmarshalInt(size);
					break;
				default:
					// Tag 248 shifts to id 62, which is pIndex. Other unknown ids are skipped by
					// the size kind in the low two bits.
					if (num2 != 62)
					{
						s.unmarshalSkipVar(size);
					}
					else
					{
						this.pIndex = s.unmarshalInt(size);
					}
					break;
				}
			}
		}
	}
}
