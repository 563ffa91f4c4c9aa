/*
 * One added-point attribute (id, float value and quality) as tagged fields on an OctetsStream.
 * Integer fields use a one-byte header with kind 0, while the float uses a two-byte header. Every
 * field is skipped when zero and the bean ends with a 0 byte; unmarshal reads headers until that 0
 * and skips unknown fields.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname RecastingAttrInfo
 *
 * @classdesc 精灵生命之树加点属性信息
 * @date 2018-10-30 17:44:59
 *
 */
public class RecastingAttrInfo : IBean
{
	public const int BEAN_TYPE = 2147287100;
	
	//Doc: 快速定位成员	
	public int pIndex;
	//Doc: 属性Id
	public int recastingAttrId;
	//Doc: 属性值
	public float recastingAttrValue;
	//Doc: 洗练品质
	public int recastingQuality;
	
	public RecastingAttrInfo(int recastingAttrId, float recastingAttrValue, int recastingQuality)
	{
		this.recastingAttrId = recastingAttrId;
		this.recastingAttrValue = recastingAttrValue;
		this.recastingQuality = recastingQuality;
	}		

	public RecastingAttrInfo()
	{
	}	
			

	/// <summary>
	/// Clears the three data fields; pIndex is not touched.
	/// </summary>
	public void reset()
	{
		recastingAttrId = 0;
		recastingAttrValue = 0;
		recastingQuality = 0;
	}	

	public void assign(ref RecastingAttrInfo b)
	{
		recastingAttrId = b.recastingAttrId;
		recastingAttrValue = b.recastingAttrValue;
		recastingQuality = b.recastingQuality;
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
		return 16;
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
		return 64;
	}
	
	public void init()
	{
		return;
	}
	
	public static RecastingAttrInfo create()
	{
		RecastingAttrInfo __b = new RecastingAttrInfo();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (recastingAttrId != 0)
			s.marshal1((1 << 2) | 0).marshal(recastingAttrId);
		// The header (11 << 8) | 8 = 2824 has first byte 11, which is field 2 with kind 3,
		// followed by second byte 8. unmarshal passes kind 3 to unmarshalFloat for field 2. A
		// value equal to 0, including -0, is not written.
		if (recastingAttrValue != 0)
			s.marshal2((((2 << 2) | 3) << 8) | 8).marshal(recastingAttrValue);
		if (recastingQuality != 0)
			s.marshal1((3 << 2) | 0).marshal(recastingQuality);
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
				case 1: recastingAttrId = s.unmarshalInt(_j_); break;
				case 2: recastingAttrValue = s.unmarshalFloat(_j_); break;
				case 3: recastingQuality = s.unmarshalInt(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
