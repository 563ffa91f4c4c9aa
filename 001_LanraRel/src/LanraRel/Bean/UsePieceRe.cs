/*
 * Holds a result code, a pet id, a piece value, a pet version and pIndex, and maps them to
 * OctetsStream fields 1, 2, 3, 10 and 62, with a zero tag closing the record. Only non-zero values
 * are written. On reading, unknown ids are skipped.
 */
namespace LanraRel.Bean
{
	public class UsePieceRe : IBean
	{
		public const int BEAN_TYPE = 1136;
		public int pIndex;
		public int ret;
		public int petId;
		public int petPiece;
		public int petVersion;
		public UsePieceRe(int ret, int petId, int petPiece, int petVersion)
		{
			this.ret = ret;
			this.petId = petId;
			this.petPiece = petPiece;
			this.petVersion = petVersion;
		}
		public UsePieceRe()
		{
		}
		public void reset()
		{
			this.ret = 0;
			this.petId = 0;
			this.petPiece = 0;
			this.petVersion = 0;
		}
		public void assign(ref UsePieceRe b)
		{
			this.ret = b.ret;
			this.petId = b.petId;
			this.petPiece = b.petPiece;
			this.petVersion = b.petVersion;
		}
		public int Type()
		{
			return 1136;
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
		public static UsePieceRe create()
		{
			UsePieceRe result = new UsePieceRe();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			if (this.petId != 0)
			{
				s.marshal1(8).marshal(this.petId);
			}
			if (this.petPiece != 0)
			{
				s.marshal1(12).marshal(this.petPiece);
			}
			if (this.petVersion != 0)
			{
				// Tag 40 encodes field 10 with kind 0, the same id that petVersion uses in
				// UsePetSkillBookRe.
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
			// init is empty, so fields not present in the stream keep whatever this object held
			// before.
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
					this.ret = s.unmarshalInt(size);
					break;
				case 2:
					this.petId = s.unmarshalInt(size);
					break;
				case 3:
					this.petPiece = s.unmarshalInt(size);
					break;
				default:
					// Ids 10 and 62 fall through to this branch. Every other unknown id is skipped
					// using the kind from the tag's low bits.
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
