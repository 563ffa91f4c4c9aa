/*
 * Has the same field layout as StairRevenge: rivalRid and challengeTimeMs as longs in fields 1 and
 * 2, and pIndex in field 62. Its BEAN_TYPE differs, 961 instead of 959. marshal writes only
 * non-zero values and then a zero end marker. unmarshal reads head values until that marker and
 * skips unknown field numbers. reset zeroes the two longs but keeps pIndex.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * 发起复仇战斗完成请求
 */
public class StairRevengeComplete : IBean
{
	public const int BEAN_TYPE	= 961;
	
	 public int pIndex;//服务器会话序列号
	/**
	 * 仇人的角色id
	 */
	 public long rivalRid;
	/**
	 * 挑战时间，带回响应里
	 */
	 public long challengeTimeMs;
	
	public StairRevengeComplete(long rivalRid, long challengeTimeMs)
	{
		this.rivalRid = rivalRid;
		this.challengeTimeMs = challengeTimeMs;
	}
	
	public StairRevengeComplete()
	{
	}
	
	public void reset()
	{
		rivalRid = 0;
		challengeTimeMs = 0;
	}

	public void assign(ref StairRevengeComplete b)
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
	
	public static StairRevengeComplete create()
	{
		StairRevengeComplete t = new StairRevengeComplete();
		return t;
	}
	
	public static IBean createIBean()
	{
		IBean t = new StairRevengeComplete();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if(rivalRid!=0) 
		{
			// Head 4 is 1<<2 (field 1, tag 0) and head 8 is 2<<2 (field 2). These must stay in
			// step with case 1 and case 2 in unmarshal.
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
		// Because init has an empty body, fields absent from the stream are not cleared; an
		// instance decoded twice can carry values over from the first stream.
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
