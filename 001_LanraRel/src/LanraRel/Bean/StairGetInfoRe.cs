/*
 * Holds six numbers: score, a long shieldExpireTimeMs, unsafeHonor, restTimes, refreshedNum and
 * segLevel. marshal writes them to an OctetsStream as fields 1 to 6, each only when non-zero,
 * followed by pIndex as field 62 and a zero end marker. unmarshal dispatches each head value by
 * head>>2 and passes head&3 as the tag to the matching read. init clears nothing, so any field
 * absent from the stream keeps the instance's previous value; reset zeroes all six fields but not
 * pIndex.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 获取闯关玩家信息响应
 */
public class StairGetInfoRe : IBean
{
	public const int BEAN_TYPE	= 942;
	
	 public int pIndex;//服务器会话序列号
	 public int score;
	/**
	 * 非0表示盾的过期时间
	 */
	 public long shieldExpireTimeMs;
	/**
	 * 保底荣耀
	 */
	 public int unsafeHonor;
	/**
	 * 今日挑战次数
	 */
	 public int restTimes;
	/**
	 * 已刷新次数
	 */
	 public int refreshedNum;
	/**
	 * 玩家段位等级，参考GetHonor接口请求时用到的等级
	 */
	 public int segLevel;
	
	public StairGetInfoRe(int score, long shieldExpireTimeMs, int unsafeHonor, int restTimes, int refreshedNum, int segLevel)
	{
		this.score = score;
		this.shieldExpireTimeMs = shieldExpireTimeMs;
		this.unsafeHonor = unsafeHonor;
		this.restTimes = restTimes;
		this.refreshedNum = refreshedNum;
		this.segLevel = segLevel;
	}
	
	public StairGetInfoRe()
	{
	}
	
	public void reset()
	{
		score = 0;
		shieldExpireTimeMs = 0;
		unsafeHonor = 0;
		restTimes = 0;
		refreshedNum = 0;
		segLevel = 0;
	}

	public void assign(ref StairGetInfoRe b)
	{
		score = b.score;
		shieldExpireTimeMs = b.shieldExpireTimeMs;
		unsafeHonor = b.unsafeHonor;
		restTimes = b.restTimes;
		refreshedNum = b.refreshedNum;
		segLevel = b.segLevel;
	}
	
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex(){ return pIndex; }
	public void setPIndex(int pIndex){this.pIndex = pIndex;}
	public int maxSize() { return 1 * 1024; }
	
	public void init()
	{
	}
	
	public static StairGetInfoRe create()
	{
		StairGetInfoRe t = new StairGetInfoRe();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if(score!=0) 
		{
			// Head values step by 4 because the field number sits above the two tag bits. 4, 8,
			// 12, 16, 20 and 24 are fields 1 to 6 with tag 0; for example, segLevel's 24 is 6<<2.
			s.marshal1(4).marshal(score);
		}

		if(shieldExpireTimeMs!=0) 
		{
			// This is the only long field. It is written with the long overload and read back in
			// case 2 with unmarshalLong, so the two sides must change together.
			s.marshal1(8).marshal(shieldExpireTimeMs);
		}

		if(unsafeHonor!=0) 
		{
			s.marshal1(12).marshal(unsafeHonor);
		}

		if(restTimes!=0) 
		{
			s.marshal1(16).marshal(restTimes);
		}

		if(refreshedNum!=0) 
		{
			s.marshal1(20).marshal(refreshedNum);
		}

		if(segLevel!=0) 
		{
			s.marshal1(24).marshal(segLevel);
		}

		if(pIndex!=0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init has an empty body, so nothing is reset here. Decoding into an object that already
		// holds values leaves every unsent field, meaning every zero field of the sender, at its
		// old value.
		init();
		while(true)
		{
			int head = s.unmarshalUInt1();
			int tag = head & 0x3;
			switch(head >> 2)
			{
				case 0: return s;
				
				case 1: // int score
				{
					score = s.unmarshalInt(tag);
				} break;
				
				case 2: // long shieldExpireTimeMs
				{
					shieldExpireTimeMs = s.unmarshalLong(tag);
				} break;
				
				case 3: // int unsafeHonor
				{
					unsafeHonor = s.unmarshalInt(tag);
				} break;
				
				case 4: // int restTimes
				{
					restTimes = s.unmarshalInt(tag);
				} break;
				
				case 5: // int refreshedNum
				{
					refreshedNum = s.unmarshalInt(tag);
				} break;
				
				case 6: // int segLevel
				{
					segLevel = s.unmarshalInt(tag);
				} break;

				case 62: pIndex = s.unmarshalInt(tag); break;
				// Unknown field numbers are skipped, so a stream that carries extra fields still
				// decodes the known ones.
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
