/*
 * Wraps a single StairCompleteFightRe and sends it as nested field 1, plus pIndex as field 62. The
 * no-argument constructor and init create a fresh nested bean. reset and assign forward to the
 * nested bean, which therefore must not be null. unmarshal calls init first, so each decode fills
 * a new nested object rather than the one held before.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 发起复仇战斗完成响应
 */
public class StairRevengeCompleteRe : IBean
{
	public const int BEAN_TYPE	= 962;
	
	 public int pIndex;//服务器会话序列号
	 public StairCompleteFightRe completeFightRe;
	public StairRevengeCompleteRe(StairCompleteFightRe completeFightRe)
	{
		// The nested bean is stored by reference, not copied, so changes made through the caller's
		// object show here too.
		this.completeFightRe = completeFightRe;
	}
	
	public StairRevengeCompleteRe()
	{
		completeFightRe = StairCompleteFightRe.create();
	}
	
	public void reset()
	{
		completeFightRe.reset();
	}

	public void assign(ref StairRevengeCompleteRe b)
	{
		completeFightRe.assign(ref b.completeFightRe);
	}
	
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex(){ return pIndex; }
	public void setPIndex(int pIndex){this.pIndex = pIndex;}
	public int maxSize() { return 2 * 1024; }
	
	public void init()
	{
		completeFightRe = StairCompleteFightRe.create();
	}
	
	public static StairRevengeCompleteRe create()
	{
		StairRevengeCompleteRe t = new StairRevengeCompleteRe();
		return t;
	}
	
	public static IBean createIBean()
	{
		IBean t = new StairRevengeCompleteRe();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		// Head 6 is 1<<2|2, field 1 with tag 2, for a nested bean. The stream size is saved before
		// the write. If the stream grew by fewer than 3, the nested bean is treated as empty and
		// the write is undone, so nothing is sent for it. The receiver then keeps the fresh object
		// from init.
		int backup = s.size(); completeFightRe.marshal(s.marshal1(6)); if(s.size() - backup < 3) s.resize(backup);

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
				
				case 1: // StairCompleteFightRe completeFightRe
				{
					s.unmarshalBean(completeFightRe, tag);
				} break;

				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
