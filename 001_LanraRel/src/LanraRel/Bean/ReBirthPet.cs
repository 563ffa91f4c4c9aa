/*
 * Request naming the pet to rebirth, serialized as tagged fields: petId as field 1 and pIndex as
 * field 62, each only when non-zero, then a 0 byte that ends the bean. unmarshal reads headers
 * until that 0 and skips field numbers it does not know.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname ReBirthPet
 *
 * @classdesc 重生精灵（将满级的精灵再加工重生）
 * @date 2018-10-30 17:44:59
 *
 */
public class ReBirthPet : IBean
{
	public const int BEAN_TYPE = 1202;
	
	//Doc: 快速定位成员	
	public int pIndex;
	//Doc: 重生的精灵Id
	public int petId;
	
	public ReBirthPet(int petId)
	{
		this.petId = petId;
	}		

	public ReBirthPet()
	{
	}	
			

	public void reset()
	{
		petId = 0;
	}	

	public void assign(ref ReBirthPet b)
	{
		petId = b.petId;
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
	
	public static ReBirthPet create()
	{
		ReBirthPet __b = new ReBirthPet();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (petId != 0)
			s.marshal1((1 << 2) | 0).marshal(petId);
		if (pIndex != 0)
			s.marshal1((62 << 2) | 0).marshal(pIndex);
		return s.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream s)
    {
		init();
		for (; ; )
		{
			// The low two bits (_j_) give the value's kind and are passed to the reader; the rest
			// is the field number. For example, header 4 is field 1 with kind 0.
			int _h_ = s.unmarshalUInt1();
			int _j_ = _h_ & 3;
			switch (_h_ >> 2)
			{
				case 0: return s;
				case 1: petId = s.unmarshalInt(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
