/*
 * Carries day and ret as fields 1 and 2, plus pIndex as field 62, through an OctetsStream. Each is
 * written only when it is non-zero, behind a one-byte tag of id<<2 with type 0, and a zero byte
 * closes the bean. unmarshal reads tags until that zero and skips unknown ids. reset and assign
 * cover day and ret but not pIndex.
 */
namespace LanraRel.Bean
{
using System;

public class GetDayAwardRe : IBean
{
	public const int BEAN_TYPE = 11001050;

	public int pIndex;
	public int day;
	public int ret;

	public GetDayAwardRe(int day, int ret)
	{
		this.day=day;
		this.ret=ret;

	}

	public GetDayAwardRe()
	{
	}

	public void reset()
	{
		day=0;
		ret=0;

	}

	public void assign(ref GetDayAwardRe b)
	{
		day=b.day;
		ret=b.ret;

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

	public void init()
	{
	}

	public static GetDayAwardRe create()
	{
		GetDayAwardRe instance = new GetDayAwardRe();
		return instance;
	}

	public OctetsStream marshal(OctetsStream s)
	{

		if (day!=0)
		{
			s.marshal1((1<<2)+0);
			s.marshal(day);

		}

		if (ret!=0)
		{
			// ret uses the tag (2<<2)+0 = 8.
			s.marshal1((2<<2)+0);
			s.marshal(ret);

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
		// init is empty, so day and ret are not cleared before decoding, and an absent tag leaves
		// the earlier value in place.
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
				case 2:
					ret=s.unmarshalInt(_type);
					break;
				case 62:
					pIndex=s.unmarshalInt(_type);
					break;
			}
		}

	}
}

}
