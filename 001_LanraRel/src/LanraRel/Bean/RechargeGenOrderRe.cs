/*
 * Reply to an order request carrying the game order id, item id, signature and account id as
 * tagged fields on an OctetsStream. Strings use kind 1 headers and are written only when
 * non-empty; iapId and pIndex use kind 0 and are written only when non-zero; a 0 byte ends the
 * bean. Both constructors, init, reset and assign turn null strings into string.Empty, which
 * marshal relies on when it reads Length.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname RechargeGenOrderRe
 *
 * @classdesc 充值，生成平台自己的订单返回
 * @date 2018-10-30 17:44:59
 *
 */
public class RechargeGenOrderRe : IBean
{
	public const int BEAN_TYPE = 120010;
	
	//Doc: 快速定位成员	
	public int pIndex;
	//Doc: 游戏订单id
	public string gameOrderId;
	//Doc: 道具id
	public int iapId;
	//Doc: 平台的签名
	public string sign;
	//Doc: 游戏账号id
	public string accountId;
	
	public RechargeGenOrderRe(string gameOrderId, int iapId, string sign, string accountId)
	{
		this.gameOrderId = (null == gameOrderId ? string.Empty : gameOrderId);
		this.iapId = iapId;
		this.sign = (null == sign ? string.Empty : sign);
		this.accountId = (null == accountId ? string.Empty : accountId);
	}		

	public RechargeGenOrderRe()
	{
		gameOrderId = string.Empty;
		sign = string.Empty;
		accountId = string.Empty;
	}	
			

	public void reset()
	{
		gameOrderId = string.Empty;
		iapId = 0;
		sign = string.Empty;
		accountId = string.Empty;
	}	

	public void assign(ref RechargeGenOrderRe b)
	{
		gameOrderId = (null == b.gameOrderId ? string.Empty : b.gameOrderId);
		iapId = b.iapId;
		sign = (null == b.sign ? string.Empty : b.sign);
		accountId = (null == b.accountId ? string.Empty : b.accountId);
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
		gameOrderId = string.Empty;
		sign = string.Empty;
		accountId = string.Empty;
		return;
	}
	
	public static RechargeGenOrderRe create()
	{
		RechargeGenOrderRe __b = new RechargeGenOrderRe();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		// The header (1 << 2) | 1 = 5 marks field 1 as a string. An empty id is not sent, so the
		// reader keeps the string.Empty set by init.
		if (gameOrderId.Length > 0)
			s.marshal1((1 << 2) | 1).marshal(gameOrderId);
		if (iapId != 0)
			s.marshal1((2 << 2) | 0).marshal(iapId);
		if (sign.Length > 0)
			s.marshal1((3 << 2) | 1).marshal(sign);
		if (accountId.Length > 0)
			s.marshal1((4 << 2) | 1).marshal(accountId);
		if (pIndex != 0)
			s.marshal1((62 << 2) | 0).marshal(pIndex);
		return s.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream s)
    {
		// init first resets all three strings to string.Empty, so a string the sender left out
		// reads back empty rather than keeping an old value.
		init();
		for (; ; )
		{
			int _h_ = s.unmarshalUInt1();
			int _j_ = _h_ & 3;
			switch (_h_ >> 2)
			{
				case 0: return s;
				case 1: gameOrderId = s.unmarshalString(_j_); break;
				case 2: iapId = s.unmarshalInt(_j_); break;
				case 3: sign = s.unmarshalString(_j_); break;
				case 4: accountId = s.unmarshalString(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
