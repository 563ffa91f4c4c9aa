/*
 * Holds a skill book id and level, a pet id, a pet version and pIndex, and serialises them as
 * tagged OctetsStream fields 1, 2, 3, 10 and 62, ending in a zero tag. Writing skips zero fields.
 * Reading resolves each tag and skips unknown ids.
 */
namespace LanraRel.Bean
{
	public class UsePetSkillBookRe : IBean
	{
		public const int BEAN_TYPE = 121;
		public int pIndex;
		public int petSkillBookId;
		public int petSkillBookLevel;
		public int petId;
		public int petVersion;
		public UsePetSkillBookRe(int petSkillBookId, int petSkillBookLevel, int petId, int petVersion)
		{
			this.petSkillBookId = petSkillBookId;
			this.petSkillBookLevel = petSkillBookLevel;
			this.petId = petId;
			this.petVersion = petVersion;
		}
		public UsePetSkillBookRe()
		{
		}
		public void reset()
		{
			this.petSkillBookId = 0;
			this.petSkillBookLevel = 0;
			this.petId = 0;
			this.petVersion = 0;
		}
		public void assign(ref UsePetSkillBookRe b)
		{
			this.petSkillBookId = b.petSkillBookId;
			this.petSkillBookLevel = b.petSkillBookLevel;
			this.petId = b.petId;
			this.petVersion = b.petVersion;
		}
		public int Type()
		{
			return 121;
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
		public static UsePetSkillBookRe create()
		{
			UsePetSkillBookRe result = new UsePetSkillBookRe();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.petSkillBookId != 0)
			{
				s.marshal1(4).marshal(this.petSkillBookId);
			}
			if (this.petSkillBookLevel != 0)
			{
				s.marshal1(8).marshal(this.petSkillBookLevel);
			}
			if (this.petId != 0)
			{
				s.marshal1(12).marshal(this.petId);
			}
			if (this.petVersion != 0)
			{
				// Tag 40 is field 10 with kind 0. Ids 4 to 9 are unused here, and a reader that
				// meets them skips them.
				s.marshal1(40).marshal(this.petVersion);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init does nothing here, so reading only overwrites the fields that appear in the
			// stream.
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int size = num & 3;
				// The switch covers ids 0 to 3. Ids 10 and 62 are handled in the default branch,
				// and anything else is skipped by its kind.
				int num2 = num >> 2;
				switch (num2)
				{
				case 0:
					return s;
				case 1:
					this.petSkillBookId = s.unmarshalInt(size);
					break;
				case 2:
					this.petSkillBookLevel = s.unmarshalInt(size);
					break;
				case 3:
					this.petId = s.unmarshalInt(size);
					break;
				default:
					if (num2 != 10)
					{
						if (num2 != 62)
						{
							s.unmarshalSkipVar(size);
						}
						else
						{
							this.pIndex = s.unmarshalInt(size);
						}
					}
					else
					{
						this.petVersion = s.unmarshalInt(size);
					}
					break;
				}
			}
		}
	}
}
