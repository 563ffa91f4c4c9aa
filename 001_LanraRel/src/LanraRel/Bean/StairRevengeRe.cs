/*
 * Wraps a single StairStartFightRe and sends it as nested field 1, plus pIndex as field 62, closed
 * by a zero end marker. The no-argument constructor and init build a fresh nested bean. reset and
 * assign pass through to it. unmarshal replaces the nested bean through init before decoding into
 * it.
 */
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 发起复仇响应
 */
public class StairRevengeRe : IBean
{
	public const int BEAN_TYPE	= 960;
	
	 public int pIndex;//服务器会话序列号
	 public StairStartFightRe startFightRe;
	public StairRevengeRe(StairStartFightRe startFightRe)
	{
		// Stored by reference as given. reset, assign and marshal all call into startFightRe
		// without a null check.
		this.startFightRe = startFightRe;
	}
	
	public StairRevengeRe()
	{
		startFightRe = StairStartFightRe.create();
	}
	
	public void reset()
	{
		startFightRe.reset();
	}

	public void assign(ref StairRevengeRe b)
	{
		// The nested assign copies b's numbers. It also shares b's freeChallenger element
		// references and copies rivalAppeareance through that bean's own assign.
		startFightRe.assign(ref b.startFightRe);
	}
	
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex(){ return pIndex; }
	public void setPIndex(int pIndex){this.pIndex = pIndex;}
	public int maxSize() { return 2 * 1024; }
	
	public void init()
	{
		startFightRe = StairStartFightRe.create();
	}
	
	public static StairRevengeRe create()
	{
		StairRevengeRe t = new StairRevengeRe();
		return t;
	}
	
	public static IBean createIBean()
	{
		IBean t = new StairRevengeRe();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		// Head 6 is field 1 with tag 2, a nested bean. If the stream grew by fewer than 3 while
		// writing it, the nested bean counts as empty and the stream is cut back to the saved
		// size.
		int backup = s.size(); startFightRe.marshal(s.marshal1(6)); if(s.size() - backup < 3) s.resize(backup);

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
				
				case 1: // StairStartFightRe startFightRe
				{
					s.unmarshalBean(startFightRe, tag);
				} break;

				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
