/*
 * Carries no data of its own beyond pIndex: marshal writes pIndex under tag 62 when it is non-zero
 * and then the zero terminator. unmarshal skips every other tag by its wire type and returns at
 * tag 0, so the bean decodes streams that carry extra fields. reset, assign and init do nothing.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionOverFightRe : IBean
{
	public const int BEAN_TYPE = 507;
	public int pIndex; // index of protocol queue
	
	
	
	public ExpeditionOverFightRe()
	{
	}
	
	
	public void reset()
	{
	}
	
	public void assign(ref ExpeditionOverFightRe b)
	{
	}
	
	public int Type()
	{
		return BEAN_TYPE;
	}
	
	public int reType()
	{
		return 0;
	}
	
	public int initSize()
	{
		return 64;
	}
	
	public int getPIndex()
	{
		return pIndex;
	}
	public void setPIndex(int pIndex)
	{
		this.pIndex = pIndex;
	}
	public int maxSize()
	{
		return 1024;
	}
	public void init()
	{
	}
	
	public static ExpeditionOverFightRe create()
	{
		ExpeditionOverFightRe obj = new ExpeditionOverFightRe();
		return obj;
	}
	
	public OctetsStream marshal(OctetsStream os)
	{
		if (pIndex != 0)
		{
			os.marshal1(248).marshal(pIndex);
		}
		return os.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream os)
	{
		init();
		while (true) {
			int header = os.unmarshalUInt1();
			int wt = header & 3;
			switch (header >> 2)
			{
			case 0:
				return os;
			case 62:
				pIndex = os.unmarshalInt(wt);
				break;
			default:
				os.unmarshalSkipVar(wt);
				break;
			}
		}
	}
}
}
