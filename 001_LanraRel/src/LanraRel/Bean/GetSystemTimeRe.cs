/*
 * Carries a time value, a timezone string, an offset and two millisecond timestamps, plus pIndex,
 * and moves them to and from an OctetsStream as tagged fields. marshal writes only non-zero
 * numbers and a non-empty timezone, then a zero byte, and unmarshal reads headers until that zero,
 * mapping fields 1 to 5 and 62 back to members.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class GetSystemTimeRe : IBean
{
	//获取服务器时间
	public const int BEAN_TYPE = 35;
	
	
	public int pIndex;
	
	public long time;//系统时间
	
	public string timezone;//系统时区
	
	public int offset;
	
	public long startServerMS;//开服时间
	
	public long serverStartMS;//服务启动时间
	
	/// <summary>
	/// A null timezone becomes empty because marshal reads timezone.Length, which would throw on
	/// null.
	/// </summary>
	public GetSystemTimeRe(long time, string timezone, int offset, long startServerMS, long serverStartMS) : base()
	{
		this.time = time;
		this.timezone = null != timezone ? timezone : string.Empty;
		this.offset = offset;
		this.startServerMS = startServerMS;
		this.serverStartMS = serverStartMS;
	}
	
	public GetSystemTimeRe()
	{
		timezone = string.Empty;
	}
	
	public void reset()
	{
		time = 0;
		timezone = string.Empty;
		offset = 0;
		startServerMS = 0;
		serverStartMS = 0;
	}
	
	/// <summary>
	/// Null from b is turned into an empty string for the same reason; pIndex is not copied.
	/// </summary>
	public void assign(ref GetSystemTimeRe b)
	{
		time = b.time;
		timezone = null != b.timezone ? b.timezone : string.Empty;
		offset = b.offset;
		startServerMS = b.startServerMS;
		serverStartMS = b.serverStartMS;
	}
	
	public int Type()
	{
		return GetSystemTimeRe.BEAN_TYPE;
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
		timezone = string.Empty;
	}
	
	public static GetSystemTimeRe create()
	{
		GetSystemTimeRe c = new GetSystemTimeRe();
		return c;
	}
	
	/// <summary>
	/// Headers are field*4 plus tag: 4, 12, 16 and 20 are fields 1, 3, 4 and 5, while 9 is 2*4+1,
	/// read by case 2 with tag 1 as the timezone string.
	/// </summary>
	public OctetsStream marshal(OctetsStream s)
	{
		if (0 != time)
		{
			s.marshal1(4).marshal(time);
		}
		if (timezone.Length > 0)
		{
			s.marshal1(9).marshal(timezone);
		}
		if (0 != offset)
		{
			s.marshal1(12).marshal(offset);
		}
		if (0 != startServerMS)
		{
			s.marshal1(16).marshal(startServerMS);
		}
		if (0 != serverStartMS)
		{
			s.marshal1(20).marshal(serverStartMS);
		}
		if (0 != pIndex)
		{
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init resets only timezone, so numeric fields absent from the stream keep their earlier
		// values.
		init();
		for (;;)
		{
			int t = s.unmarshalUInt1();
			int tag = t & 3;
			switch(t >> 2)
			{
			case 0:
				return s;
			case 1:
				time = s.unmarshalLong(tag);
				break;
			case 2:
				timezone = s.unmarshalString(tag);
				break;
			case 3:
				offset = s.unmarshalInt(tag);
				break;
			case 4:
				startServerMS = s.unmarshalLong(tag);
				break;
			case 5:
				serverStartMS = s.unmarshalLong(tag);
				break;
			case 62:
				pIndex = s.unmarshalInt(tag);
				break;
			default:
				s.unmarshalSkipVar(tag);
				break;
			}
		}
	}
	
}

}
