/*
 * Carries an int ret as field 1 and a long exposureTime as field 2, plus pIndex as field 62.
 * marshal writes each only when it is non-zero and closes with a zero byte, and unmarshal loops
 * over tags until that zero and skips unknown ids. reset and assign cover ret and exposureTime but
 * leave pIndex alone.
 */
namespace LanraRel.Bean
{
using System;

public class GetExposureTimeRe : IBean
{
	public const int BEAN_TYPE = 314;

	public int pIndex;
	public int ret;
	public long exposureTime;

	public GetExposureTimeRe(int ret, long exposureTime)
	{
		this.ret=ret;
		this.exposureTime=exposureTime;

	}

	public GetExposureTimeRe()
	{
	}

	public void reset()
	{
		ret=0;
		exposureTime=0;

	}

	public void assign(ref GetExposureTimeRe b)
	{
		ret=b.ret;
		exposureTime=b.exposureTime;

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

	public static GetExposureTimeRe create()
	{
		GetExposureTimeRe instance = new GetExposureTimeRe();
		return instance;
	}

	public OctetsStream marshal(OctetsStream s)
	{

		if (ret!=0)
		{
			s.marshal1((1<<2)+0);
			s.marshal(ret);

		}

		if (exposureTime!=0)
		{
			s.marshal1((2<<2)+0);
			// The long overload of marshal writes exposureTime, and unmarshal reads it back with
			// unmarshalLong rather than unmarshalInt.
			s.marshal(exposureTime);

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
		// init is empty, so fields missing from the stream keep their earlier values.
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
					ret=s.unmarshalInt(_type);
					break;
				case 2:
					// Read with the tag's wire type, like the int fields.
					exposureTime=s.unmarshalLong(_type);
					break;
				case 62:
					pIndex=s.unmarshalInt(_type);
					break;
			}
		}

	}
}

}
