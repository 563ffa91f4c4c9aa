/*
 * Holds four int lists and an int version, and converts them to and from an OctetsStream as tagged
 * fields. marshal writes each non-empty list and each non-zero scalar behind a tag byte, where the
 * field id is shifted left two bits and the low two bits hold a wire type, and it ends with a zero
 * byte. unmarshal reads tags until it meets that zero and skips ids it does not know. The
 * constructors, init, reset and assign all leave the four lists non-null, so the Clear and Add
 * calls in decoding can rely on them.
 */
namespace LanraRel.Bean
{
using System;
using System.Collections.Generic;

public class GetDailyTaskInfoRe : IBean
{
	/// <summary>
	/// Returned by Type() as this bean's number.
	/// </summary>
	public const int BEAN_TYPE = 366;

	/// <summary>
	/// Sent as field 62 in both directions; reset and assign leave it unchanged.
	/// </summary>
	public int pIndex;
	public List<int> dailyTaskIds;
	public List<int> dailyTaskValues;
	public List<int> dailyCountIds;
	public List<int> dailyCountValues;
	public int dailyVersion;

	/// <summary>
	/// Each collection is copied into a new list, so later changes to the caller's collections do
	/// not show here; a null argument gives an empty list.
	/// </summary>
	public GetDailyTaskInfoRe(ICollection<int> dailyTaskIds, ICollection<int> dailyTaskValues, ICollection<int> dailyCountIds, ICollection<int> dailyCountValues, int dailyVersion)
	{
		this.dailyTaskIds=new List<int>();
		if (dailyTaskIds!=null)
		{
			this.dailyTaskIds.AddRange(dailyTaskIds);
		}
		this.dailyTaskValues=new List<int>();
		if (dailyTaskValues!=null)
		{
			this.dailyTaskValues.AddRange(dailyTaskValues);
		}
		this.dailyCountIds=new List<int>();
		if (dailyCountIds!=null)
		{
			this.dailyCountIds.AddRange(dailyCountIds);
		}
		this.dailyCountValues=new List<int>();
		if (dailyCountValues!=null)
		{
			this.dailyCountValues.AddRange(dailyCountValues);
		}
		this.dailyVersion=dailyVersion;

	}

	public GetDailyTaskInfoRe()
	{
		dailyTaskIds=new List<int>();
		dailyTaskValues=new List<int>();
		dailyCountIds=new List<int>();
		dailyCountValues=new List<int>();
	}

	/// <summary>
	/// Empties the lists in place rather than replacing them, so any outside reference to a list
	/// sees it emptied; pIndex is kept.
	/// </summary>
	public void reset()
	{
		dailyTaskIds.Clear();
		dailyTaskValues.Clear();
		dailyCountIds.Clear();
		dailyCountValues.Clear();
		dailyVersion=0;

	}

	/// <summary>
	/// Copies list contents, not list references, so this object and b keep separate lists; b
	/// itself is never reassigned despite the ref.
	/// </summary>
	public void assign(ref GetDailyTaskInfoRe b)
	{
		dailyTaskIds.Clear();
		if (b.dailyTaskIds!=null)
		{
			dailyTaskIds.AddRange(b.dailyTaskIds);
		}
		dailyTaskValues.Clear();
		if (b.dailyTaskValues!=null)
		{
			dailyTaskValues.AddRange(b.dailyTaskValues);
		}
		dailyCountIds.Clear();
		if (b.dailyCountIds!=null)
		{
			dailyCountIds.AddRange(b.dailyCountIds);
		}
		dailyCountValues.Clear();
		if (b.dailyCountValues!=null)
		{
			dailyCountValues.AddRange(b.dailyCountValues);
		}
		dailyVersion=b.dailyVersion;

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
		return 1024;
	}

	/// <summary>
	/// Gives the lists fresh instances; unmarshal calls this first so decoded elements never append
	/// to older data, while scalars keep their old values until their tag arrives.
	/// </summary>
	public void init()
	{
		dailyTaskIds=new List<int>();
		dailyTaskValues=new List<int>();
		dailyCountIds=new List<int>();
		dailyCountValues=new List<int>();;
	}

	public static GetDailyTaskInfoRe create()
	{
		GetDailyTaskInfoRe instance = new GetDailyTaskInfoRe();
		return instance;
	}

	public OctetsStream marshal(OctetsStream s)
	{

		// An empty list is not written at all, so on decoding it stays the empty list that init
		// created; empty and absent read back the same.
		if (dailyTaskIds!=null&&dailyTaskIds.Count>0)
		{
			// For field 1: (1<<2)+3 = 7, 7<<8 = 1792, plus element sub-type 0. The high byte 7 is
			// the tag that unmarshal splits into id 1 and type 3, and the low byte 0 is the
			// sub-type it reads next.
			s.marshal2((((1<<2)+3)<<8)+0);
			// The count goes before the elements; unmarshal reads it with unmarshalUInt and loops
			// that many times.
			s.marshalUInt(dailyTaskIds.Count);
			for (int i=0; i<dailyTaskIds.Count; ++i) s.marshal(dailyTaskIds[i]);

		}

		if (dailyTaskValues!=null&&dailyTaskValues.Count>0)
		{
			s.marshal2((((2<<2)+3)<<8)+0);
			s.marshalUInt(dailyTaskValues.Count);
			for (int i=0; i<dailyTaskValues.Count; ++i) s.marshal(dailyTaskValues[i]);

		}

		if (dailyCountIds!=null&&dailyCountIds.Count>0)
		{
			s.marshal2((((3<<2)+3)<<8)+0);
			s.marshalUInt(dailyCountIds.Count);
			for (int i=0; i<dailyCountIds.Count; ++i) s.marshal(dailyCountIds[i]);

		}

		if (dailyCountValues!=null&&dailyCountValues.Count>0)
		{
			s.marshal2((((4<<2)+3)<<8)+0);
			s.marshalUInt(dailyCountValues.Count);
			for (int i=0; i<dailyCountValues.Count; ++i) s.marshal(dailyCountValues[i]);

		}

		// A scalar gets a one-byte tag with type 0: field 5 gives 5<<2 = 20.
		if (dailyVersion!=0)
		{
			s.marshal1((5<<2)+0);
			s.marshal(dailyVersion);

		}

		if (pIndex!=0)
		{
			s.marshal1((62<<2)+0);
			s.marshal(pIndex);

		}

		// The zero byte ends the bean; unmarshal returns when it reads id 0.
		return s.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream s)
	{
		init();
		while(true)
		{
			// The low two bits give the wire type and the rest give the field id; for example 248
			// splits into id 62 and type 0.
			int _t0 = s.unmarshalUInt1();
			int _type = _t0&3;
			switch (_t0>>2)
			{
				// An unknown id is skipped according to its wire type, so extra fields in the
				// stream do not stop decoding.
				default:
					s.unmarshalSkipVar(_type);
					break;
				case 0:
					return s;
				case 1:
				{
					dailyTaskIds.Clear();
					// A list field that does not arrive with type 3 is skipped, and the list stays
					// empty.
					if (_type!=3)
					{
						s.unmarshalSkipVar(_type);
						break;
					}
					// The second byte is the element sub-type; if any bit above the low three is
					// set, the whole list is skipped through unmarshalSkipVarSub.
					_type=s.unmarshalUInt1();
					if (_type>>3!=0)
					{
						s.unmarshalSkipVarSub(_type);
						break;
					}
					_type&=7;
					int _s0=s.unmarshalUInt();
					// Only the preallocation is capped; the loop still reads every counted element
					// and the list grows past the cap. A count of 100000 gives capacity 65536 and
					// then 100000 Add calls.
					dailyTaskIds.Capacity=_s0<65536?_s0:65536;
					for (; _s0>0;--_s0)
					{
						dailyTaskIds.Add(s.unmarshalIntKV(_type));
					}
					break;
				}
				// Fields 2, 3 and 4 follow the same steps as field 1, each into its own list.
				case 2:
				{
					dailyTaskValues.Clear();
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
					dailyTaskValues.Capacity=_s1<65536?_s1:65536;
					for (; _s1>0;--_s1)
					{
						dailyTaskValues.Add(s.unmarshalIntKV(_type));
					}
					break;
				}
				case 3:
				{
					dailyCountIds.Clear();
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
					int _s2=s.unmarshalUInt();
					dailyCountIds.Capacity=_s2<65536?_s2:65536;
					for (; _s2>0;--_s2)
					{
						dailyCountIds.Add(s.unmarshalIntKV(_type));
					}
					break;
				}
				case 4:
				{
					dailyCountValues.Clear();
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
					int _s3=s.unmarshalUInt();
					dailyCountValues.Capacity=_s3<65536?_s3:65536;
					for (; _s3>0;--_s3)
					{
						dailyCountValues.Add(s.unmarshalIntKV(_type));
					}
					break;
				}
				case 5:
					// The tag's wire type is passed through so that unmarshalInt reads the integer
					// in the encoding the tag names.
					dailyVersion=s.unmarshalInt(_type);
					break;
				case 62:
					pIndex=s.unmarshalInt(_type);
					break;
			}
		}

	}
}

}
