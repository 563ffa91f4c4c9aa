/*
 * Sends no data of its own besides pIndex. marshal writes pIndex as field 62 only when it is
 * non-zero, followed by the zero end marker. unmarshal reads head values until that marker,
 * keeping field 62 and skipping every other field number. reset, assign and init do nothing, so
 * pIndex survives all three.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 领取段位奖励请求
 */
public class StairGetHonor : IBean
{
	public const int BEAN_TYPE	= 955;
	
	 public int pIndex;//服务器会话序列号
	
	public StairGetHonor()
	{
	}
	
	public void reset()
	{
	}

	public void assign(ref StairGetHonor b)
	{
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
	
	public static StairGetHonor create()
	{
		StairGetHonor t = new StairGetHonor();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if(pIndex!=0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		init();
		while(true)
		{
			int head = s.unmarshalUInt1();
			int tag = head & 0x3;
			switch(head >> 2)
			{
				case 0: return s;

				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
