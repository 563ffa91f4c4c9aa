/*
 * Reply to the rebirth request with a result code, the pet id and the player's piece count for
 * that pet, written as tagged fields 1 to 3 plus pIndex at 62. marshal omits zero values and ends
 * with a 0 byte. unmarshal loops over headers until that 0, switches on the field number and skips
 * unknown ones.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname ReBirthPetRe
 *
 * @classdesc 应答重生精灵（将满级的精灵再加工重生）
 * @date 2018-10-30 17:44:59
 *
 */
public class ReBirthPetRe : IBean
{
	public const int BEAN_TYPE = 1203;
	
	//Doc: 快速定位成员	
	public int pIndex;
	//Doc: 重生结果
	public int ret;
	//Doc: 重生的精灵Id
	public int petId;
	//Doc: 拥有的该精灵碎片数
	public int PetPieceNum;
	
	public ReBirthPetRe(int ret, int petId, int PetPieceNum)
	{
		this.ret = ret;
		this.petId = petId;
		this.PetPieceNum = PetPieceNum;
	}		

	public ReBirthPetRe()
	{
	}	
			

	/// <summary>
	/// Clears the three data fields; pIndex is kept, and assign does not copy it either.
	/// </summary>
	public void reset()
	{
		ret = 0;
		petId = 0;
		PetPieceNum = 0;
	}	

	public void assign(ref ReBirthPetRe b)
	{
		ret = b.ret;
		petId = b.petId;
		PetPieceNum = b.PetPieceNum;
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
	
	public static ReBirthPetRe create()
	{
		ReBirthPetRe __b = new ReBirthPetRe();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		// A zero ret is not written at all, so on the wire it looks the same as an absent field.
		if (ret != 0)
			s.marshal1((1 << 2) | 0).marshal(ret);
		if (petId != 0)
			s.marshal1((2 << 2) | 0).marshal(petId);
		if (PetPieceNum != 0)
			s.marshal1((3 << 2) | 0).marshal(PetPieceNum);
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
				case 1: ret = s.unmarshalInt(_j_); break;
				case 2: petId = s.unmarshalInt(_j_); break;
				case 3: PetPieceNum = s.unmarshalInt(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
