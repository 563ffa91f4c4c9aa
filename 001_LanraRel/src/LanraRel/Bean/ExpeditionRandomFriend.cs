/*
 * Has no payload except pIndex, which marshal writes as header 248 (tag 62) when it is non-zero,
 * before the closing zero byte. unmarshal loops over headers, keeps tag 62, skips any other tag
 * using the low two wire-type bits and stops at tag 0. maxSize returns 256 here.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionRandomFriend : IBean
{
	public const int BEAN_TYPE = 513;
	public int pIndex; // index of protocol queue
	
	
	
	public ExpeditionRandomFriend()
	{
	}
	
	
	public void reset()
	{
	}
	
	public void assign(ref ExpeditionRandomFriend b)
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
	
	public static ExpeditionRandomFriend create()
	{
		ExpeditionRandomFriend obj = new ExpeditionRandomFriend();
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
