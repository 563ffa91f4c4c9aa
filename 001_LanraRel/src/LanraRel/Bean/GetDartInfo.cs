/*
 * Carries nothing but pIndex. marshal writes it as field 62 (tag 62<<2 = 248) only when it is
 * non-zero, then a zero end byte, and unmarshal reads tags until that zero and skips any other id.
 * reset, assign and init are empty, so pIndex survives all three.
 */
namespace LanraRel.Bean
{
using System;

public class GetDartInfo : IBean
{
	public const int BEAN_TYPE = 202;

	public int pIndex;

	public GetDartInfo()
	{
	}

	public void reset()
	{
	}

	public void assign(ref GetDartInfo b)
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
		return 256;
	}

	public void init()
	{
	}

	public static GetDartInfo create()
	{
		GetDartInfo instance = new GetDartInfo();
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
