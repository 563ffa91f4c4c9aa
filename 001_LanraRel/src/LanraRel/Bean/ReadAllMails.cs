/*
 * Client request to read every mail at once. It has no data fields, so marshal writes only pIndex
 * (field 62, header 248) when non-zero and then the closing 0 byte, and unmarshal reads until that
 * 0, skipping any other field.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname ReadAllMails
 *
 * @classdesc 客户端发送：一键读取全部邮件
 * @date 2018-10-30 17:44:59
 *
 */
public class ReadAllMails : IBean
{
	public const int BEAN_TYPE = 436;
	
	//Doc: 快速定位成员	
	public int pIndex;
	
	public ReadAllMails()
	{
	}	
			

	/// <summary>
	/// There is nothing to clear; the only field, pIndex, is left as is by reset and assign.
	/// </summary>
	public void reset()
	{
	}	

	public void assign(ref ReadAllMails b)
	{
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
		return 1024;
	}
	
	public void init()
	{
		return;
	}
	
	public static ReadAllMails create()
	{
		ReadAllMails __b = new ReadAllMails();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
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
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
