/*
 * Carries a single result code ret, written under tag 1 (header 4) only when non-zero, plus pIndex
 * under tag 62 and a closing zero byte.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionRestartRe : IBean
{
	public const int BEAN_TYPE = 498;
	public int pIndex; // index of protocol queue
	
	public int ret; /* 0成功 */
	
	public ExpeditionRestartRe(int ret)
	{
		this.ret = ret;
	}
	
	public ExpeditionRestartRe()
	{
	}
	
	
	public void reset()
	{
		ret = 0;
		
	}
	
	public void assign(ref ExpeditionRestartRe b)
	{
		ret = b.ret;
		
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
	
	public static ExpeditionRestartRe create()
	{
		ExpeditionRestartRe obj = new ExpeditionRestartRe();
		return obj;
	}
	
	public OctetsStream marshal(OctetsStream os)
	{
		if (ret != 0)
		{
			os.marshal1(4).marshal(ret);
		}
		if (pIndex != 0)
		{
			os.marshal1(248).marshal(pIndex);
		}
		return os.marshal1(0);
	}
	
	/// <summary>
	/// Example: a stream starting with header 4 gives wt 0 and tag 1, so ret is read with
	/// unmarshalInt(0); a stream holding only the zero byte returns at once and leaves ret
	/// unchanged.
	/// </summary>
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
			case 1:
				ret = os.unmarshalInt(wt);
				break;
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
