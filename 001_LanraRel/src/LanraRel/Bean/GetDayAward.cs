/*
 * Carries one int, day, along with pIndex. marshal writes day as field 1 (tag 4) and pIndex as
 * field 62 (tag 248), each only when it is non-zero, then a zero end byte. unmarshal reads tags
 * until that zero and skips unknown ids; reset and assign deal with day only.
 */
namespace LanraRel.Bean
{
using System;

public class GetDayAward : IBean
{
	public const int BEAN_TYPE = 11001049;

	public int pIndex;
	public int day;

	public GetDayAward(int day)
	{
		this.day=day;

	}

	public GetDayAward()
	{
	}

	public void reset()
	{
		day=0;

	}

	public void assign(ref GetDayAward b)
	{
		day=b.day;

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
	/// Empty, so unmarshal does not clear day; a stream without field 1 leaves day as it was.
	/// </summary>
	public void init()
	{
	}

	public static GetDayAward create()
	{
		GetDayAward instance = new GetDayAward();
		return instance;
	}

	public OctetsStream marshal(OctetsStream s)
	{

		if (day!=0)
		{
			s.marshal1((1<<2)+0);
			s.marshal(day);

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
		init();
		while(true)
		{
			int _t0 = s.unmarshalUInt1();
			int _type = _t0&3;
			switch (_t0>>2)
			{
				default:
					s.unmarshalSkipVar(_type);
					break;
				case 0:
					return s;
				case 1:
					day=s.unmarshalInt(_type);
					break;
				case 62:
					pIndex=s.unmarshalInt(_type);
					break;
			}
		}

	}
}

}
