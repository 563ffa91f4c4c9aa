/*
 * Holds one int, useOld. marshal writes it as field 1 only when it is non-zero, then pIndex as
 * field 62 when non-zero, then a zero end marker. unmarshal reads head values until that marker,
 * skipping field numbers it does not know. reset zeroes useOld only.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 刷新挑战者列表请求
 */
public class StairRefreshChallengers : IBean
{
	public const int BEAN_TYPE	= 946;
	
	 public int pIndex;//服务器会话序列号
	 public int useOld;
	
	public StairRefreshChallengers(int useOld)
	{
		this.useOld = useOld;
	}
	
	public StairRefreshChallengers()
	{
	}
	
	public void reset()
	{
		useOld = 0;
	}

	public void assign(ref StairRefreshChallengers b)
	{
		useOld = b.useOld;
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
	
	public static StairRefreshChallengers create()
	{
		StairRefreshChallengers t = new StairRefreshChallengers();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if(useOld!=0) 
		{
			// A zero useOld is not sent. The receiver then reads it as 0 only if its instance
			// started at 0, since init does not clear it.
			s.marshal1(4).marshal(useOld);
		}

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
				
				case 1: // int useOld
				{
					useOld = s.unmarshalInt(tag);
				} break;

				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
