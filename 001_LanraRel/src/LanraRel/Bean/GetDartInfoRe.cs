/*
 * Carries nine int fields, two int lists and four flags as fields 1 to 15, with pIndex as field
 * 62, and encodes them to and decodes them from an OctetsStream. Fields equal to 0, false or an
 * empty list are left out of the stream, so a newly created instance decodes them as 0, false or
 * empty. The constructors and init keep both lists non-null, and reset and assign empty or refill
 * those lists in place.
 */
namespace LanraRel.Bean
{
using System;
using System.Collections.Generic;

public class GetDartInfoRe : IBean
{
	public const int BEAN_TYPE = 203;

	public int pIndex;
	public int restSilverCD;
	public int restGoldCD;
	public int silverFreeCount;
	public int silverExtraCount;
	public int goldExtraCount;
	public int restPetCD;
	public int petCount;
	public int currentPetCareer;
	public int nextCareerCD;
	public List<int> cheapCounts;
	public bool specialCallUnlocked;
	public bool specialCallAppeared;
	public bool countLimit;
	public List<int> counts;
	public bool sPetChestUnlocked;

	/// <summary>
	/// Both collections are copied into new lists; a null argument gives an empty list.
	/// </summary>
	public GetDartInfoRe(int restSilverCD, int restGoldCD, int silverFreeCount, int silverExtraCount, int goldExtraCount, int restPetCD, int petCount, int currentPetCareer, int nextCareerCD, ICollection<int> cheapCounts, bool specialCallUnlocked, bool specialCallAppeared, bool countLimit, ICollection<int> counts, bool sPetChestUnlocked)
	{
		this.restSilverCD=restSilverCD;
		this.restGoldCD=restGoldCD;
		this.silverFreeCount=silverFreeCount;
		this.silverExtraCount=silverExtraCount;
		this.goldExtraCount=goldExtraCount;
		this.restPetCD=restPetCD;
		this.petCount=petCount;
		this.currentPetCareer=currentPetCareer;
		this.nextCareerCD=nextCareerCD;
		this.cheapCounts=new List<int>();
		if (cheapCounts!=null)
		{
			this.cheapCounts.AddRange(cheapCounts);
		}
		this.specialCallUnlocked=specialCallUnlocked;
		this.specialCallAppeared=specialCallAppeared;
		this.countLimit=countLimit;
		this.counts=new List<int>();
		if (counts!=null)
		{
			this.counts.AddRange(counts);
		}
		this.sPetChestUnlocked=sPetChestUnlocked;

	}

	public GetDartInfoRe()
	{
		cheapCounts=new List<int>();
		counts=new List<int>();
	}

	/// <summary>
	/// The lists are cleared in place; pIndex is not reset.
	/// </summary>
	public void reset()
	{
		restSilverCD=0;
		restGoldCD=0;
		silverFreeCount=0;
		silverExtraCount=0;
		goldExtraCount=0;
		restPetCD=0;
		petCount=0;
		currentPetCareer=0;
		nextCareerCD=0;
		cheapCounts.Clear();
		specialCallUnlocked=false;
		specialCallAppeared=false;
		countLimit=false;
		counts.Clear();
		sPetChestUnlocked=false;

	}

	/// <summary>
	/// Every field except pIndex is copied, and b's list contents are copied into this object's own
	/// lists.
	/// </summary>
	public void assign(ref GetDartInfoRe b)
	{
		restSilverCD=b.restSilverCD;
		restGoldCD=b.restGoldCD;
		silverFreeCount=b.silverFreeCount;
		silverExtraCount=b.silverExtraCount;
		goldExtraCount=b.goldExtraCount;
		restPetCD=b.restPetCD;
		petCount=b.petCount;
		currentPetCareer=b.currentPetCareer;
		nextCareerCD=b.nextCareerCD;
		cheapCounts.Clear();
		if (b.cheapCounts!=null)
		{
			cheapCounts.AddRange(b.cheapCounts);
		}
		specialCallUnlocked=b.specialCallUnlocked;
		specialCallAppeared=b.specialCallAppeared;
		countLimit=b.countLimit;
		counts.Clear();
		if (b.counts!=null)
		{
			counts.AddRange(b.counts);
		}
		sPetChestUnlocked=b.sPetChestUnlocked;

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
		return pIndex;
	}

	public void setPIndex(int pIndex)
	{
		this.pIndex = pIndex;
	}

	public int maxSize()
	{
		return 256;
	}

	/// <summary>
	/// Only the lists are replaced; int and bool fields keep their earlier values through unmarshal
	/// unless their tags appear.
	/// </summary>
	public void init()
	{
		cheapCounts=new List<int>();
		counts=new List<int>();;
	}

	public static GetDartInfoRe create()
	{
		GetDartInfoRe instance = new GetDartInfoRe();
		return instance;
	}

	public OctetsStream marshal(OctetsStream s)
	{

		// Each int field uses the tag (id<<2)+0; restSilverCD, id 1, gives 4, and nextCareerCD, id
		// 9, gives 36.
		if (restSilverCD!=0)
		{
			s.marshal1((1<<2)+0);
			s.marshal(restSilverCD);

		}

		if (restGoldCD!=0)
		{
			s.marshal1((2<<2)+0);
			s.marshal(restGoldCD);

		}

		if (silverFreeCount!=0)
		{
			s.marshal1((3<<2)+0);
			s.marshal(silverFreeCount);

		}

		if (silverExtraCount!=0)
		{
			s.marshal1((4<<2)+0);
			s.marshal(silverExtraCount);

		}

		if (goldExtraCount!=0)
		{
			s.marshal1((5<<2)+0);
			s.marshal(goldExtraCount);

		}

		if (restPetCD!=0)
		{
			s.marshal1((6<<2)+0);
			s.marshal(restPetCD);

		}

		if (petCount!=0)
		{
			s.marshal1((7<<2)+0);
			s.marshal(petCount);

		}

		if (currentPetCareer!=0)
		{
			s.marshal1((8<<2)+0);
			s.marshal(currentPetCareer);

		}

		if (nextCareerCD!=0)
		{
			s.marshal1((9<<2)+0);
			s.marshal(nextCareerCD);

		}

		if (cheapCounts!=null&&cheapCounts.Count>0)
		{
			// (10<<2)+3 = 43 and 43<<8 = 11008, with element sub-type 0 in the low byte.
			s.marshal2((((10<<2)+3)<<8)+0);
			s.marshalUInt(cheapCounts.Count);
			for (int i=0; i<cheapCounts.Count; ++i) s.marshal(cheapCounts[i]);

		}

		// A flag is written only when it is true, as its tag followed by the single byte 1.
		if (specialCallUnlocked)
		{
			s.marshal1((11<<2)+0);
			s.marshal1(1);

		}

		if (specialCallAppeared)
		{
			s.marshal1((12<<2)+0);
			s.marshal1(1);

		}

		if (countLimit)
		{
			s.marshal1((13<<2)+0);
			s.marshal1(1);

		}

		if (counts!=null&&counts.Count>0)
		{
			// (14<<2)+3 = 59 and 59<<8 = 15104, with sub-type 0.
			s.marshal2((((14<<2)+3)<<8)+0);
			s.marshalUInt(counts.Count);
			for (int i=0; i<counts.Count; ++i) s.marshal(counts[i]);

		}

		if (sPetChestUnlocked)
		{
			s.marshal1((15<<2)+0);
			s.marshal1(1);

		}

		if (pIndex!=0)
		{
			s.marshal1((62<<2)+0);
			s.marshal(pIndex);

		}

		return s.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream s)
	{
		// Runs before the loop so that both lists start empty.
		init();
		while(true)
		{
			int _t0 = s.unmarshalUInt1();
			int _type = _t0&3;
			switch (_t0>>2)
			{
				// An unknown id is skipped according to its wire type.
				default:
					s.unmarshalSkipVar(_type);
					break;
				case 0:
					return s;
				case 1:
					restSilverCD=s.unmarshalInt(_type);
					break;
				case 2:
					restGoldCD=s.unmarshalInt(_type);
					break;
				case 3:
					silverFreeCount=s.unmarshalInt(_type);
					break;
				case 4:
					silverExtraCount=s.unmarshalInt(_type);
					break;
				case 5:
					goldExtraCount=s.unmarshalInt(_type);
					break;
				case 6:
					restPetCD=s.unmarshalInt(_type);
					break;
				case 7:
					petCount=s.unmarshalInt(_type);
					break;
				case 8:
					currentPetCareer=s.unmarshalInt(_type);
					break;
				case 9:
					nextCareerCD=s.unmarshalInt(_type);
					break;
				case 10:
				{
					cheapCounts.Clear();
					// A list not sent as type 3 is skipped and stays empty.
					if (_type!=3)
					{
						s.unmarshalSkipVar(_type);
						break;
					}
					// A sub-type with bits above the low three makes the whole list be skipped.
					_type=s.unmarshalUInt1();
					if (_type>>3!=0)
					{
						s.unmarshalSkipVarSub(_type);
						break;
					}
					_type&=7;
					int _s0=s.unmarshalUInt();
					// Only the preallocation is capped at 65536; every counted element is still
					// read.
					cheapCounts.Capacity=_s0<65536?_s0:65536;
					for (; _s0>0;--_s0)
					{
						cheapCounts.Add(s.unmarshalIntKV(_type));
					}
					break;
				}
				case 11:
					// Any non-zero integer reads as true, so the 1 that marshal writes comes back
					// as true.
					specialCallUnlocked=(s.unmarshalInt(_type)!=0);
					break;
				case 12:
					specialCallAppeared=(s.unmarshalInt(_type)!=0);
					break;
				case 13:
					countLimit=(s.unmarshalInt(_type)!=0);
					break;
				// Decoded by the same steps as field 10.
				case 14:
				{
					counts.Clear();
					if (_type!=3)
					{
						s.unmarshalSkipVar(_type);
						break;
					}
					_type=s.unmarshalUInt1();
					if (_type>>3!=0)
					{
						s.unmarshalSkipVarSub(_type);
						break;
					}
					_type&=7;
					int _s1=s.unmarshalUInt();
					counts.Capacity=_s1<65536?_s1:65536;
					for (; _s1>0;--_s1)
					{
						counts.Add(s.unmarshalIntKV(_type));
					}
					break;
				}
				case 15:
					sPetChestUnlocked=(s.unmarshalInt(_type)!=0);
					break;
				// pIndex comes back from field 62.
				case 62:
					pIndex=s.unmarshalInt(_type);
					break;
			}
		}

	}
}

}
