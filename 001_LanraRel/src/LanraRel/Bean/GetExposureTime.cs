/*
 * Carries only pIndex: marshal writes it as field 62 (tag 248) when it is non-zero and then a zero
 * end byte, and unmarshal reads tags until that zero and skips every other id. reset, assign and
 * init do nothing.
 */
namespace LanraRel.Bean
{
using System;

public class GetExposureTime : IBean
{
	public const int BEAN_TYPE = 313;

	public int pIndex;

	public GetExposureTime()
	{
	}

	public void reset()
	{
	}

	public void assign(ref GetExposureTime b)
	{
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

	public void init()
	{
	}

	public static GetExposureTime create()
	{
		GetExposureTime instance = new GetExposureTime();
		return instance;
	}

	public OctetsStream marshal(OctetsStream s)
	{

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
				case 62:
					pIndex=s.unmarshalInt(_type);
					break;
			}
		}

	}
}

}
