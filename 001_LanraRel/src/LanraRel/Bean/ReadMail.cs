/*
 * Client request to read one mail by id. marshal writes mailId as field 1 and pIndex as field 62,
 * each only when non-zero, then a 0 byte; unmarshal loops over headers until that 0 and skips
 * field numbers it does not handle.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname ReadMail
 *
 * @classdesc 客户端发送：读取邮件信息
 * @date 2018-10-30 17:44:59
 *
 */
public class ReadMail : IBean
{
	public const int BEAN_TYPE = 434;
	
	//Doc: 快速定位成员	
	public int pIndex;
	//Doc: 邮件Id
	public int mailId;
	
	public ReadMail(int mailId)
	{
		this.mailId = mailId;
	}		

	public ReadMail()
	{
	}	
			

	public void reset()
	{
		mailId = 0;
	}	

	public void assign(ref ReadMail b)
	{
		mailId = b.mailId;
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
	
	public static ReadMail create()
	{
		ReadMail __b = new ReadMail();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		// A mailId of 0 is not written, so the receiver sees no field 1 at all.
		if (mailId != 0)
			s.marshal1((1 << 2) | 0).marshal(mailId);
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
				case 1: mailId = s.unmarshalInt(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				// Unknown fields are skipped according to their kind, so a stream carrying extra
				// field numbers still parses.
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
