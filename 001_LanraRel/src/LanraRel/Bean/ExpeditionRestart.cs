/*
 * Has no data field; marshal emits only pIndex (tag 62, header 248) when it is non-zero and then
 * the zero byte, and unmarshal keeps tag 62, skips other tags by wire type and returns at tag 0.
 * Unlike ExpeditionRestartRe, maxSize returns 256 here.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionRestart : IBean
{
	public const int BEAN_TYPE = 497;
	public int pIndex; // index of protocol queue
	
	
	
	public ExpeditionRestart()
	{
	}
	
	
	public void reset()
	{
	}
	
	public void assign(ref ExpeditionRestart b)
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
		return 256;
	}
	public void init()
	{
	}
	
	public static ExpeditionRestart create()
	{
		ExpeditionRestart obj = new ExpeditionRestart();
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
