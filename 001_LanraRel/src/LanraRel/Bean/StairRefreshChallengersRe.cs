/*
 * Carries a list of StairChallengerInfo entries and converts it to and from an OctetsStream.
 * marshal writes the list as field 1 only when it has entries, then pIndex as field 62 when
 * non-zero, then a zero end marker. unmarshal calls init, which replaces the list with a new one.
 * It then reads head values until the end marker, filling the list from field 1 and skipping
 * unknown fields. reset and assign change only the list, never pIndex.
 */
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 刷新挑战者列表响应
 */
public class StairRefreshChallengersRe : IBean
{
	public const int BEAN_TYPE	= 947;
	
	 public int pIndex;//服务器会话序列号
	/**
	 * 挑战者列表
	 */
	 public List<StairChallengerInfo> challengers;
	
	public StairRefreshChallengersRe(ICollection<StairChallengerInfo> challengers)
	{
		// The list belongs to this bean, but it holds the same element references as the caller's
		// collection; null gives an empty list.
		this.challengers = new List<StairChallengerInfo>();
		if(challengers!=null)
		{
			this.challengers.AddRange(challengers);
		}
	}
	
	public StairRefreshChallengersRe()
	{
		challengers = new List<StairChallengerInfo>();
	}
	
	public void reset()
	{
		challengers.Clear();
	}

	public void assign(ref StairRefreshChallengersRe b)
	{
		challengers.Clear();
		if(b.challengers!=null)
		{
			// Copies b's element references, so both beans then share the same StairChallengerInfo
			// objects.
			challengers.AddRange(b.challengers);
		}
	}
	
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex(){ return pIndex; }
	public void setPIndex(int pIndex){this.pIndex = pIndex;}
	public int maxSize() { return 2 * 1024; }
	
	public void init()
	{
		challengers = new List<StairChallengerInfo>();
	}
	
	public static StairRefreshChallengersRe create()
	{
		StairRefreshChallengersRe t = new StairRefreshChallengersRe();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if(challengers!=null && challengers.Count>0) 
		{
			// 1794 is 0x0702: head 0x07 is field 1 with tag 3, and 0x02 is the element value
			// checked by the list branch of unmarshal. The count comes next, then each entry.
			s.marshal2(1794).marshalUInt(challengers.Count);
			for(int i = 0; i < challengers.Count; i++)
			{
				s.marshal(challengers[i]);
			}
		}

		if(pIndex!=0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		init();
		while(true)
		{
			int head = s.unmarshalUInt1();
			int tag = head & 0x3;
			switch(head >> 2)
			{
				case 0: return s;
				
				case 1: // List<StairChallengerInfo> challengers
				{
					challengers.Clear();
					if(tag != 3) s.unmarshalSkipVar(tag);
					else {
						tag = s.unmarshalUInt1();
						// An element value with bits above the low three is not a kind this branch
						// handles; it is skipped and challengers stays empty.
						if(tag >> 3 != 0) { s.unmarshalSkipVarSub(tag); break; }
						tag &= 0x7;
						int size = s.unmarshalUInt();
						// At most 65536 slots are reserved up front, whatever count the stream
						// claims; the loop still reads every entry and the list grows as needed.
						challengers.Capacity = size < 0x10000 ? size : 0x10000;
						for(; size > 0; size--)
							challengers.Add(s.unmarshalBeanKV(StairChallengerInfo.create(), tag));
					}
				} break;

				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
