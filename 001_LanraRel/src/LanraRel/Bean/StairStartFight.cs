/*
 * Holds a rival role id, an int flag isRevenge and a challenge time. marshal writes them as fields
 * 1, 2 and 3, each only when non-zero, followed by pIndex as field 62 and a zero end marker.
 * unmarshal reads them by field number, with the two longs read through unmarshalLong. It stops at
 * the end marker and skips unknown fields. reset zeroes the three values and leaves pIndex.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 发起挑战请求
 */
public class StairStartFight : IBean
{
	public const int BEAN_TYPE	= 949;
	
	 public int pIndex;//服务器会话序列号
	/**
	 * 挑战者角色id, 0代表自动挑一个
	 */
	 public long rivalRid;
	/**
	 * 是否是复仇发起的挑战
	 */
	 public int isRevenge;
	/**
	 * 挑战时间，带回响应里
	 */
	 public long challengeTimeMs;
	
	public StairStartFight(long rivalRid, int isRevenge, long challengeTimeMs)
	{
		this.rivalRid = rivalRid;
		this.isRevenge = isRevenge;
		this.challengeTimeMs = challengeTimeMs;
	}
	
	public StairStartFight()
	{
	}
	
	public void reset()
	{
		rivalRid = 0;
		isRevenge = 0;
		challengeTimeMs = 0;
	}

	public void assign(ref StairStartFight b)
	{
		rivalRid = b.rivalRid;
		isRevenge = b.isRevenge;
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
	
	public static StairStartFight create()
	{
		StairStartFight t = new StairStartFight();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if(rivalRid!=0) 
		{
			// A rivalRid of 0 is never written, so the receiver sees it only as an absent field,
			// which decodes to 0 on a fresh instance.
			s.marshal1(4).marshal(rivalRid);
		}

		if(isRevenge!=0) 
		{
			// isRevenge is an int, so any non-zero value is sent as is and no conversion to 0 or 1
			// happens here.
			s.marshal1(8).marshal(isRevenge);
		}

		if(challengeTimeMs!=0) 
		{
			// Head 12 is 3<<2, field 3 with tag 0, matching case 3, which reads a long.
			s.marshal1(12).marshal(challengeTimeMs);
		}

		if(pIndex!=0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init is empty here, so a reused instance keeps values for fields the stream leaves out.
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
				
				case 2: // int isRevenge
				{
					isRevenge = s.unmarshalInt(tag);
				} break;
				
				case 3: // long challengeTimeMs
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
