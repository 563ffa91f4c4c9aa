/*
 * Carries one player's row in the level ranking and converts it to and from an OctetsStream as
 * tagged fields. marshal writes each non-zero field as a header (field number shifted left two
 * bits, plus a two-bit kind) followed by the value, and ends with a 0 byte. unmarshal loops over
 * headers until that 0, switches on the field number and skips unknown ones. RoleInfo travels as a
 * nested bean and is dropped from the output when it is empty.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname RankRoleLevelInfo
 *
 * @classdesc 等级排行的玩家信息
 * @date 2018-10-30 17:44:59
 *
 */
public class RankRoleLevelInfo : IBean
{
	public const int BEAN_TYPE = 524;
	
	//Doc: 快速定位成员	
	public int pIndex;
	//Doc: 角色信息
	public RoleInfo roleInfo;
	//Doc: 等级
	public int leve;
	//Doc: 角色唯一标识
	public long rid;
	
	public RankRoleLevelInfo(RoleInfo roleInfo, int leve, long rid)
	{
	    this.roleInfo = roleInfo;
		this.leve = leve;
		this.rid = rid;
	}		

	public RankRoleLevelInfo()
	{
	    roleInfo = RoleInfo.create();
	}	
			

	public void reset()
	{
	    roleInfo.reset();
		leve = 0;
		rid = 0;
	}	

	public void assign(ref RankRoleLevelInfo b)
	{
	    roleInfo.assign(ref b.roleInfo);
		leve = b.leve;
		rid = b.rid;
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
	    roleInfo = RoleInfo.create();
		return;
	}
	
	public static RankRoleLevelInfo create()
	{
		RankRoleLevelInfo __b = new RankRoleLevelInfo();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		// Remember where the RoleInfo field starts. If its header plus nested output is under 3
		// bytes, that is no more than a header and an end marker, the stream is cut back here so
		// an empty RoleInfo costs nothing.
		int submarshalpos = s.size();
		roleInfo.marshal(s.marshal1((1 << 2) | 2));
		if (s.size() - submarshalpos < 3)
			s.resize(submarshalpos);
		if (leve != 0)
			s.marshal1((2 << 2) | 0).marshal(leve);
		if (rid != 0)
			s.marshal1((3 << 2) | 0).marshal(rid);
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
				case 1: s.unmarshalBean(roleInfo, _j_); break;
				case 2: leve = s.unmarshalInt(_j_); break;
				case 3: rid = s.unmarshalLong(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
