/*
 * Reply to read-all-mails carrying a result code and the mail version as tagged fields on an
 * OctetsStream: ret at 1, mailVersion at 10 and pIndex at 62, each only when non-zero, closed by a
 * 0 byte. unmarshal reads headers until the 0 and skips unknown field numbers.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname ReadAllMailsRe
 *
 * @classdesc 应答：一键读取全部邮件
 * @date 2018-10-30 17:44:59
 *
 */
public class ReadAllMailsRe : IBean
{
	public const int BEAN_TYPE = 437;
	
	//Doc: 快速定位成员	
	public int pIndex;
	//Doc: 结果
	public int ret;
	//Doc: 邮件版本
	public int mailVersion;
	
	public ReadAllMailsRe(int ret, int mailVersion)
	{
		this.ret = ret;
		this.mailVersion = mailVersion;
	}		

	public ReadAllMailsRe()
	{
	}	
			

	public void reset()
	{
		ret = 0;
		mailVersion = 0;
	}	

	public void assign(ref ReadAllMailsRe b)
	{
		ret = b.ret;
		mailVersion = b.mailVersion;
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
	
	public static ReadAllMailsRe create()
	{
		ReadAllMailsRe __b = new ReadAllMailsRe();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (ret != 0)
			s.marshal1((1 << 2) | 0).marshal(ret);
		// mailVersion uses field number 10, with header (10 << 2) | 0 = 40; case 10 in unmarshal
		// must match it.
		if (mailVersion != 0)
			s.marshal1((10 << 2) | 0).marshal(mailVersion);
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
				// Header 0 ends the bean and returns the stream positioned just after it.
				case 0: return s;
				case 1: ret = s.unmarshalInt(_j_); break;
				case 10: mailVersion = s.unmarshalInt(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
