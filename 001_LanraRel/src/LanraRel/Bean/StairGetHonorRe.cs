/*
 * Holds a result code ret and the value newUnSafeHonor. marshal writes them to an OctetsStream as
 * fields 1 and 2, with pIndex as field 62, each only when non-zero, then a zero end marker.
 * unmarshal reads head values until that marker. Since init clears nothing here, a field missing
 * from the stream keeps whatever value the object already held, so call reset before reusing an
 * instance.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 领取段位奖励响应
 */
public class StairGetHonorRe : IBean
{
	public const int BEAN_TYPE	= 956;
	
	 public int pIndex;//服务器会话序列号
	/**
	 * 0表示正常接口，1表示今天没有荣耀可领，2.派奖接口调用失败
	 */
	 public int ret;
	/**
	 * 领取后的保底荣耀
	 */
	 public int newUnSafeHonor;
	
	public StairGetHonorRe(int ret, int newUnSafeHonor)
	{
		this.ret = ret;
		this.newUnSafeHonor = newUnSafeHonor;
	}
	
	public StairGetHonorRe()
	{
	}
	
	public void reset()
	{
		ret = 0;
		newUnSafeHonor = 0;
	}

	public void assign(ref StairGetHonorRe b)
	{
		ret = b.ret;
		newUnSafeHonor = b.newUnSafeHonor;
	}
	
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex(){ return pIndex; }
	public void setPIndex(int pIndex){this.pIndex = pIndex;}
	public int maxSize() { return 2 * 1024; }
	
	public void init()
	{
	}
	
	public static StairGetHonorRe create()
	{
		StairGetHonorRe t = new StairGetHonorRe();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		// Zero is never written, so a receiver sees ret = 0 and an absent ret the same way. Head 4
		// is 1<<2, field 1 with tag 0.
		if(ret!=0) 
		{
			s.marshal1(4).marshal(ret);
		}

		if(newUnSafeHonor!=0) 
		{
			// Head 8 is 2<<2, field 2, which matches case 2 in unmarshal.
			s.marshal1(8).marshal(newUnSafeHonor);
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
				
				case 1: // int ret
				{
					ret = s.unmarshalInt(tag);
				} break;
				
				case 2: // int newUnSafeHonor
				{
					newUnSafeHonor = s.unmarshalInt(tag);
				} break;

				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
