/*
 * Reports the end of an expedition fight: a result code, a list of ExpeditionLeftHpInfo entries,
 * aidKit, the fight length and a nested FightTotalDetails bean. It is serialized as tagged fields
 * ended by a zero byte; the list uses tag 2 with a two-byte header, and the nested bean uses tag
 * 30. Constructors and init keep leftHpRids and fightDetails non-null, which reset and assign
 * depend on.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionOverFight : IBean
{
	public const int BEAN_TYPE = 506;
	public int pIndex; // index of protocol queue
	
	public int ret; /* 0成功 */
	public List<ExpeditionLeftHpInfo> leftHpRids; /* 战斗结束时，英雄的hp信息 */
	public int aidKit; /* 获得的救护值 */
	public int fightSec; /* 战斗时长 */
	public FightTotalDetails fightDetails; /* 战斗细节 */
	
	public ExpeditionOverFight(int ret, ICollection<ExpeditionLeftHpInfo> leftHpRids, int aidKit, int fightSec, FightTotalDetails fightDetails)
	{
		this.ret = ret;
		this.leftHpRids = new List<ExpeditionLeftHpInfo>();
		if (leftHpRids != null)
		{
			this.leftHpRids.AddRange(leftHpRids);
		}
		this.aidKit = aidKit;
		this.fightSec = fightSec;
		// fightDetails is stored as passed in; a fresh FightTotalDetails is used when none is
		// given.
		this.fightDetails = fightDetails ?? FightTotalDetails.create();
	}
	
	public ExpeditionOverFight()
	{
		leftHpRids = new List<ExpeditionLeftHpInfo>();
		fightDetails = FightTotalDetails.create();
	}
	
	
	public void reset()
	{
		ret = 0;
		leftHpRids.Clear();
		aidKit = 0;
		fightSec = 0;
		fightDetails.reset();
		
	}
	
	/// <summary>
	/// fightDetails is filled through its own assign, so this object keeps its existing
	/// FightTotalDetails instance; leftHpRids is cleared and refilled with b's elements.
	/// </summary>
	public void assign(ref ExpeditionOverFight b)
	{
		ret = b.ret;
		leftHpRids.Clear();
		if (b.leftHpRids != null)
		{
		    leftHpRids.AddRange(b.leftHpRids);
		}
		aidKit = b.aidKit;
		fightSec = b.fightSec;
		fightDetails.assign(ref b.fightDetails);
		
	}
	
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
		leftHpRids = new List<ExpeditionLeftHpInfo>();
		fightDetails = FightTotalDetails.create();
		
	}
	
	public static ExpeditionOverFight create()
	{
		ExpeditionOverFight obj = new ExpeditionOverFight();
		return obj;
	}
	
	public OctetsStream marshal(OctetsStream os)
	{
		if (ret != 0)
		{
			os.marshal1(4).marshal(ret);
		}
		if (leftHpRids != null && leftHpRids.Count > 0)
		{
			// 2818 splits into 11 (tag 2, wire type 3) and 2, the element wire type that unmarshal
			// reads back in its second byte.
			os.marshal2(2818).marshalUInt(leftHpRids.Count);
			for (int i = 0; i < leftHpRids.Count; i++)
			{
				os.marshal(leftHpRids[i]);
			}
		}
		if (aidKit != 0)
		{
			os.marshal1(12).marshal(aidKit);
		}
		if (fightSec != 0)
		{
			os.marshal1(16).marshal(fightSec);
		}
		// The nested bean is written under header 122 (tag 30, wire type 2); if it added fewer
		// than 3 bytes, meaning only that header and the bean's own zero terminator, the stream is
		// cut back to mark, so an empty fightDetails is left out.
		int mark = os.size();
		fightDetails.marshal(os.marshal1(122));
		if (os.size() - mark < 3)
		{
			os.resize(mark);
		}
		if (pIndex != 0)
		{
			os.marshal1(248).marshal(pIndex);
		}
		return os.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream os)
	{
		// init swaps in a new list and a new FightTotalDetails before decoding, and case 30 reads
		// into that new instance.
		init();
		while (true) {
			int header = os.unmarshalUInt1();
			int wt = header & 3;
			switch (header >> 2)
			{
			case 0:
				return os;
			case 1:
				ret = os.unmarshalInt(wt);
				break;
			case 2:
				leftHpRids.Clear();
				if (wt != 3) {
					os.unmarshalSkipVar(wt);
					break;
				} else {
					wt = os.unmarshalUInt1();
					if (wt >> 3 != 0) {
						os.unmarshalSkipVarSub(wt);
						break;
					} else {
						wt &= 7;
						int size = os.unmarshalUInt();
						// As in the other list tags, preallocation stops at 65536 even when the
						// count is larger.
						leftHpRids.Capacity = size < 65536 ? size : 65536;
						for (; size > 0; size--) {
							leftHpRids.Add(os.unmarshalBeanKV(ExpeditionLeftHpInfo.create(), wt));
						}
						break;
					}
				}
			case 3:
				aidKit = os.unmarshalInt(wt);
				break;
			case 4:
				fightSec = os.unmarshalInt(wt);
				break;
			case 30:
				os.unmarshalBean(fightDetails, wt);
				break;
			case 62:
				pIndex = os.unmarshalInt(wt);
				break;
			default:
				os.unmarshalSkipVar(wt);
				break;
			}
		}
	}
}
}
