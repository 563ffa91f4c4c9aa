/*
 * Carries a reply with a status code, a pet id, a new star count, a piece count and a pet version,
 * and converts it to and from an OctetsStream. Each nonzero field becomes a one-byte tag and a
 * value, and the object ends with a zero byte. unmarshal dispatches on tag >> 2 until it reads
 * that zero.
 */
using System;

namespace LanraRel.Bean
{
	public class UpgradeStarRe : IBean
	{
		public const int BEAN_TYPE = 1131;
		
		
		public int pIndex = 0;
		public int ret = 0;
		public int petId = 0;
		public int newStar = 0;
		public int pieceNum = 0;
		public int petVersion = 0;
		
		
		public UpgradeStarRe(int ret, int petId, int newStar, int pieceNum, int petVersion)
		{
			this.ret = ret;
			this.petId = petId;
			this.newStar = newStar;
			this.pieceNum = pieceNum;
			this.petVersion = petVersion;
		}
		
		public UpgradeStarRe()
		{
		}
		
		
		public void reset()
		{
			ret = 0;
			petId = 0;
			newStar = 0;
			pieceNum = 0;
			petVersion = 0;
		}

		/// <summary>
		/// Copies all five reply fields from b but leaves pIndex as it was.
		/// </summary>
		public void assign(ref UpgradeStarRe b)
		{
			this.ret = b.ret;
			this.petId = b.petId;
			this.newStar = b.newStar;
			this.pieceNum = b.pieceNum;
			this.petVersion = b.petVersion;
		}

		
		public int Type()
		{
			return BEAN_TYPE;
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
		
		public static UpgradeStarRe create()
		{
			UpgradeStarRe _ = new UpgradeStarRe();
			return _;
		}
	
	
		/// <summary>
		/// Field ids here are 1 to 4, then 10 for petVersion (tag 40) and 62 for pIndex (tag 248);
		/// this type does not use ids 5 to 9.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if (this.petId != 0)
			{
				s.marshal1(8).marshal(petId);
			}
			if (this.newStar != 0)
			{
				s.marshal1(12).marshal(newStar);
			}
			if (this.pieceNum != 0)
			{
				s.marshal1(16).marshal(pieceNum);
			}
			if (this.petVersion != 0)
			{
				s.marshal1(40).marshal(petVersion);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int x = s.unmarshalUInt1();
				int t = x & 3;
				switch (x >> 2)
				{
					case 0:
						return s;
					case 1:
						this.ret = s.unmarshalInt(t);
						break;
					case 2:
						this.petId = s.unmarshalInt(t);
						break;
					case 3:
						this.newStar = s.unmarshalInt(t);
						break;
					case 4:
						this.pieceNum = s.unmarshalInt(t);
						break;
					case 10:
						this.petVersion = s.unmarshalInt(t);
						break;
					case 62:
						this.pIndex = s.unmarshalInt(t);
						break;
					// Ids without a case, such as 5 to 9, are skipped by their kind so that
					// reading can carry on with the next tag.
					default:
						s.unmarshalSkipVar(t);
						break;
				}
			}
		}
	}
}
