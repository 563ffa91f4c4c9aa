/*
 * Recharge result sent back with the diamond count, remaining month- and season-card time,
 * compensation diamonds and total recharge amount. These are integer tagged fields 1 to 5, plus
 * pIndex at 62, on an OctetsStream. marshal writes a field only when non-zero, as a header byte
 * (field << 2, kind 0) and the value, and ends with a 0 byte. unmarshal loops over headers until
 * that 0, switches on the field number and skips the rest.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname RechargeBackInfo
 *
 * @classdesc 充值相关返回信息
 * @date 2018-10-30 17:44:59
 *
 */
public class RechargeBackInfo : IBean
{
	public const int BEAN_TYPE = 11001032;
	
	//Doc: 快速定位成员	
	public int pIndex;
	//Doc: 钻石数
	public int diamond;
	//Doc: 月卡剩余时间
	public int monthCardRemainTime;
	//Doc: 季节卡剩余时间
	public int seasonCardRemainTime;
	//Doc: 补偿的钻石
	public int extraDiamond;
	//Doc: 累计充值金额
	public int money;
	
	public RechargeBackInfo(int diamond, int monthCardRemainTime, int seasonCardRemainTime, int extraDiamond, int money)
	{
		this.diamond = diamond;
		this.monthCardRemainTime = monthCardRemainTime;
		this.seasonCardRemainTime = seasonCardRemainTime;
		this.extraDiamond = extraDiamond;
		this.money = money;
	}		

	public RechargeBackInfo()
	{
	}	
			

	/// <summary>
	/// Clears the five data fields; pIndex stays as it is, and assign does not copy it.
	/// </summary>
	public void reset()
	{
		diamond = 0;
		monthCardRemainTime = 0;
		seasonCardRemainTime = 0;
		extraDiamond = 0;
		money = 0;
	}	

	public void assign(ref RechargeBackInfo b)
	{
		diamond = b.diamond;
		monthCardRemainTime = b.monthCardRemainTime;
		seasonCardRemainTime = b.seasonCardRemainTime;
		extraDiamond = b.extraDiamond;
		money = b.money;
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
	
	public static RechargeBackInfo create()
	{
		RechargeBackInfo __b = new RechargeBackInfo();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (diamond != 0)
			s.marshal1((1 << 2) | 0).marshal(diamond);
		if (monthCardRemainTime != 0)
			s.marshal1((2 << 2) | 0).marshal(monthCardRemainTime);
		if (seasonCardRemainTime != 0)
			s.marshal1((3 << 2) | 0).marshal(seasonCardRemainTime);
		if (extraDiamond != 0)
			s.marshal1((4 << 2) | 0).marshal(extraDiamond);
		// Field 5 has header (5 << 2) | 0 = 20; a total of 0 sends nothing for it.
		if (money != 0)
			s.marshal1((5 << 2) | 0).marshal(money);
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
			// Case labels must use the same field numbers as marshal. A mismatched number falls to
			// default, the value is skipped, and the field keeps its previous value because init
			// clears nothing.
			switch (_h_ >> 2)
			{
				case 0: return s;
				case 1: diamond = s.unmarshalInt(_j_); break;
				case 2: monthCardRemainTime = s.unmarshalInt(_j_); break;
				case 3: seasonCardRemainTime = s.unmarshalInt(_j_); break;
				case 4: extraDiamond = s.unmarshalInt(_j_); break;
				case 5: money = s.unmarshalInt(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
