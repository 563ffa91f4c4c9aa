/*
 * Holds a rival role id and a challenge time, both longs. marshal writes them as fields 1 and 2
 * only when non-zero, then pIndex as field 62 when non-zero, then a zero end marker; unmarshal
 * reads them back with unmarshalLong. create returns the concrete type, and createIBean returns a
 * new instance typed as IBean.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * 发起复仇请求
 */
public class StairRevenge : IBean
{
	public const int BEAN_TYPE	= 959;
	
	 public int pIndex;//服务器会话序列号
	/**
	 * 仇人的角色id
	 */
	 public long rivalRid;
	/**
	 * 挑战时间，带回响应里
	 */
	 public long challengeTimeMs;
	
	public StairRevenge(long rivalRid, long challengeTimeMs)
	{
		this.rivalRid = rivalRid;
		this.challengeTimeMs = challengeTimeMs;
	}
	
	public StairRevenge()
	{
	}
	
	public void reset()
	{
		rivalRid = 0;
		challengeTimeMs = 0;
	}

	public void assign(ref StairRevenge b)
	{
		rivalRid = b.rivalRid;
		challengeTimeMs = b.challengeTimeMs;
	}
	
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex(){ return pIndex; }
	public void setPIndex(int pIndex){this.pIndex = pIndex;}
	public int maxSize() { return 256; }
	
	public void init()
	{
	}
	
	public static StairRevenge create()
	{
		StairRevenge t = new StairRevenge();
		return t;
	}
	
	public static IBean createIBean()
	{
		IBean t = new StairRevenge();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if(rivalRid!=0) 
		{
			// A zero rivalRid or challengeTimeMs is left out of the stream entirely. Head 4 and
			// head 8 are fields 1 and 2 with tag 0, matching cases 1 and 2 below.
			s.marshal1(4).marshal(rivalRid);
		}

		if(challengeTimeMs!=0) 
		{
			s.marshal1(8).marshal(challengeTimeMs);
		}

		if(pIndex!=0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init does nothing here, so rivalRid and challengeTimeMs keep their old values when the
		// stream omits them; call reset first to reuse an instance.
		init();
		while(true)
		{
			int head = s.unmarshalUInt1();
			int tag = head & 0x3;
			switch(head >> 2)
			{
				case 0: return s;
				
				case 1: // long rivalRid
				{
					rivalRid = s.unmarshalLong(tag);
				} break;
				
				case 2: // long challengeTimeMs
				{
					challengeTimeMs = s.unmarshalLong(tag);
				} break;

				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
