/*
 * Carries a player's entry in the pet-grab ranking (RoleInfo, a RankOnePet list and two numbers)
 * as tagged fields on an OctetsStream. marshal skips zero values and an empty list, and keeps the
 * nested RoleInfo only if it produced more than a header and end byte. unmarshal reads headers
 * until a 0 byte and dispatches on the field number. Field numbers are not consecutive (1, 2, 6,
 * 7, 62), and reader and writer must use the same ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname RankWipeOutPetsInfo
 *
 * @classdesc 抢光精灵的玩家信息
 * @date 2018-10-30 17:44:59
 *
 */
public class RankWipeOutPetsInfo : IBean
{
	public const int BEAN_TYPE = 527;
	
	//Doc: 快速定位成员	
	public int pIndex;
	//Doc: 玩家信息
	public RoleInfo roleInfo;
	//Doc: 精灵信息
	public List<RankOnePet> pets;
	//Doc: 角色唯一标识
	public long rid;
	//Doc: 精灵总战力
	public int petFC;
	
	public RankWipeOutPetsInfo(RoleInfo roleInfo, ICollection<RankOnePet> pets, long rid, int petFC)
	{
	    this.roleInfo = roleInfo ?? RoleInfo.create();
		// The list is copied, so later changes to the caller's collection do not reach this
		// object; a null collection leaves it empty.
		this.pets = new List<RankOnePet>();
        if (null != pets)
        {
		    this.pets.AddRange(pets);
        }
		this.rid = rid;
		this.petFC = petFC;
	}		

	public RankWipeOutPetsInfo()
	{
	    roleInfo = RoleInfo.create();
		pets = new List<RankOnePet>();
	}	
			

	public void reset()
	{
	    roleInfo.reset();
		pets.Clear();
		rid = 0;
		petFC = 0;
	}	

	public void assign(ref RankWipeOutPetsInfo b)
	{
	    roleInfo.assign(ref b.roleInfo);
		pets.Clear();
        if (null != b.pets)
        {
            pets.AddRange(b.pets);
        }
		rid = b.rid;
		petFC = b.petFC;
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
		pets = new List<RankOnePet>();
		return;
	}
	
	public static RankWipeOutPetsInfo create()
	{
		RankWipeOutPetsInfo __b = new RankWipeOutPetsInfo();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		int submarshalpos = s.size();
		roleInfo.marshal(s.marshal1((1 << 2) | 2));
		if (s.size() - submarshalpos < 3)
			s.resize(submarshalpos);
		if (null != pets && pets.Count > 0)
		{
			// The two-byte header (11 << 8) | 2 = 2818 has first byte 11, which is field 2 with
			// kind 3. Its second byte 2 is the element kind read back in unmarshal. The element
			// count follows, then each pet in order.
			s.marshal2((((2 << 2) | 3) << 8) | 2).marshalUInt(pets.Count);
			for (int i_ = 0; i_ < pets.Count; i_++)
				s.marshal(pets[i_]);
		}
		if (rid != 0)
			s.marshal1((6 << 2) | 0).marshal(rid);
		if (petFC != 0)
			s.marshal1((7 << 2) | 0).marshal(petFC);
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
				case 2:
				{
					pets.Clear();
					if (_j_ != 3)
					{
						s.unmarshalSkipVar(_j_);
						break;
					}
					// This is the second header byte. If any bit above the low three is set (a
					// value of 8 or more), the whole field is skipped; otherwise its low three
					// bits are the element kind for unmarshalBeanKV.
					_j_ = s.unmarshalUInt1();
					if ((_j_ >> 3) != 0)
					{
						s.unmarshalSkipVarSub(_j_);
						break;
					}
					_j_ &= 7;
					int _size_ = s.unmarshalUInt();
					// Capacity is capped at 65536 so a large count does not preallocate beyond
					// that; the loop still reads all _size_ elements.
					pets.Capacity = Math.Min(_size_, 65536);
					for (; _size_ > 0; --_size_)
						pets.Add(s.unmarshalBeanKV(RankOnePet.create(), _j_));
					break;
				}
				case 6: rid = s.unmarshalLong(_j_); break;
				case 7: petFC = s.unmarshalInt(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
