/*
 * Holds four integer ids of a rare-monster record and writes them to, and reads them from, an
 * OctetsStream as tagged fields 1 to 4, plus pIndex at 62. Each field is written only when
 * non-zero, as a header byte (field << 2, kind 0) and the value, and the record ends with a 0
 * byte. unmarshal loops until that 0 and skips unknown field numbers; init does nothing, so fields
 * absent from the stream keep their current values.
 */
using System;
using System.Net.Sockets;
using LanraRel.Bean;

namespace LanraRel.Bean
{
/**
 * @classname RareMonsterInfos
 *
 * @classdesc 2017-12-6 18:01:47
 * @date 2018-10-30 17:44:59
 *
 */
public class RareMonsterInfos : IBean
{
	public const int BEAN_TYPE = 92;
	
	//Doc: 快速定位成员	
	public int pIndex;
	public int stageId;
	public int monsterId;
	public int difficulty;
	public int rareMonsterStageId;
	
	public RareMonsterInfos(int stageId, int monsterId, int difficulty, int rareMonsterStageId)
	{
		this.stageId = stageId;
		this.monsterId = monsterId;
		this.difficulty = difficulty;
		this.rareMonsterStageId = rareMonsterStageId;
	}		

	public RareMonsterInfos()
	{
	}	
			

	/// <summary>
	/// reset and assign cover the four data fields but not pIndex.
	/// </summary>
	public void reset()
	{
		stageId = 0;
		monsterId = 0;
		difficulty = 0;
		rareMonsterStageId = 0;
	}	

	public void assign(ref RareMonsterInfos b)
	{
		stageId = b.stageId;
		monsterId = b.monsterId;
		difficulty = b.difficulty;
		rareMonsterStageId = b.rareMonsterStageId;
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
	
	public static RareMonsterInfos create()
	{
		RareMonsterInfos __b = new RareMonsterInfos();
		return __b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		// The header for field 1 is (1 << 2) | 0 = 4; field 62 gives 248, still one byte.
		if (stageId != 0)
			s.marshal1((1 << 2) | 0).marshal(stageId);
		if (monsterId != 0)
			s.marshal1((2 << 2) | 0).marshal(monsterId);
		if (difficulty != 0)
			s.marshal1((3 << 2) | 0).marshal(difficulty);
		if (rareMonsterStageId != 0)
			s.marshal1((4 << 2) | 0).marshal(rareMonsterStageId);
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
				// Header 0 is the end marker written last by marshal.
				case 0: return s;
				case 1: stageId = s.unmarshalInt(_j_); break;
				case 2: monsterId = s.unmarshalInt(_j_); break;
				case 3: difficulty = s.unmarshalInt(_j_); break;
				case 4: rareMonsterStageId = s.unmarshalInt(_j_); break;
				case 62: pIndex = s.unmarshalInt(_j_); break;
				default: s.unmarshalSkipVar(_j_); break;
			}
		}
    }
}
}
