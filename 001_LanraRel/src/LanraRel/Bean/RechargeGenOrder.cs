/*
 * Request to create an order for a purchase item id. marshal writes iapId as field 1 and pIndex as
 * field 62, each only when non-zero, then a 0 byte; unmarshal reads headers until that 0 and skips
 * unknown field numbers.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname RechargeGenOrder
 *
 * @classdesc 充值，生成平台自己的订单
 * @date 2018-10-30 17:44:59
 *
 */
public class RechargeGenOrder : IBean
{
	public const int BEAN_TYPE = 120009;
	
	//Doc: 快速定位成员	
	public int pIndex;
	public int iapId;
	
	/// <summary>
	/// Only iapId is set; pIndex stays 0 and so is not written.
	/// </summary>
	public RechargeGenOrder(int iapId)
	{
		this.iapId = iapId;
	}		

	public RechargeGenOrder()
	{
	}	
			

	public void reset()
	{
		iapId = 0;
	}	

	public void assign(ref RechargeGenOrder b)
	{
		iapId = b.iapId;
	}

	//Doc: 协议类型,使用BEAN_TYPE而不是Type()(虚方法),依然是为了性能.	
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
		return;
	}
	
	public static RechargeGenOrder create()
	{
		RechargeGenOrder __b = new RechargeGenOrder();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		// An iapId of 0 is left out, so a reader that reuses an object keeps the iapId it already
		// had.
		if (iapId != 0)
			s.marshal1((1 << 2) | 0).marshal(iapId);
		if (pIndex != 0)
			s.marshal1((62 << 2) | 0).marshal(pIndex);
		return s.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream s)
    {
		init();
		for (; ; )
		{
			int _h_ = s.unmarshalUInt1();
			int _j_ = _h_ & 3;
			switch (_h_ >> 2)
			{
				case 0: return s;
				case 1: iapId = s.unmarshalInt(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
