/*
 * Carries no data of its own besides pIndex. marshal emits field 62 only when pIndex is non-zero
 * and always ends with the zero marker. unmarshal loops over head values until that marker and
 * skips every field number other than 62. reset, assign and init have empty bodies, so pIndex is
 * kept through them.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 获取闯关玩家信息请求
 */
public class StairGetInfo : IBean
{
	public const int BEAN_TYPE	= 941;
	
	 public int pIndex;//服务器会话序列号
	
	public StairGetInfo()
	{
	}
	
	public void reset()
	{
	}

	public void assign(ref StairGetInfo b)
	{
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
	
	public static StairGetInfo create()
	{
		StairGetInfo t = new StairGetInfo();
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
