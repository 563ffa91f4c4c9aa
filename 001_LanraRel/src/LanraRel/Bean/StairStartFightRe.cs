/*
 * Holds a fight result: ret, rivalRid, failReason, a nested rivalAppeareance bean, a list of
 * StairChallengerInfo, a mustFail flag and rivalScore. marshal writes them as fields 1 to 7
 * followed by pIndex as field 62 and a zero end marker. Numbers and the flag are written only when
 * non-zero or true, the list only when non-empty, and the nested bean only when it has content.
 * unmarshal calls init, which replaces the nested bean and the list with new objects, then decodes
 * head values until the end marker. The scalar fields are not reset by init, so a reused instance
 * keeps old values for fields the stream omits.
 */
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 挑战响应
 */
public class StairStartFightRe : IBean
{
	public const int BEAN_TYPE	= 950;
	
	 public int pIndex;//服务器会话序列号
	/**
	 * 0代表挑战接口调用成功， 1挑战多人本积分服调用失败， -2挑战多人本调用失败，-1挑战失败，不成功的原因用failReason
	 */
	 public int ret;
	 public long rivalRid;
	/**
	 * failReason; 1挑战服调用失败，2挑战失败，三次挑战未成功 3, 挑战次数已用完
	 */
	 public int failReason;
	 public GetOtherRoleAppearenceInfoRe rivalAppeareance;
	/**
	 * 先随机5个玩家， 再排行榜前10上下各20名， 然后周围10名
	 */
	 public List<StairChallengerInfo> freeChallenger;
	/**
	 * 是否是必输战斗
	 */
	 public bool mustFail;
	/**
	 * 敌人的积分
	 */
	 public int rivalScore;
	
	/// <summary>
	/// rivalAppeareance is stored as given. freeChallenger is copied, and null becomes empty.
	/// </summary>
	public StairStartFightRe(int ret, long rivalRid, int failReason, GetOtherRoleAppearenceInfoRe rivalAppeareance, ICollection<StairChallengerInfo> freeChallenger, bool mustFail, int rivalScore)
	{
		this.ret = ret;
		this.rivalRid = rivalRid;
		this.failReason = failReason;
		this.rivalAppeareance = rivalAppeareance;
		this.freeChallenger = new List<StairChallengerInfo>();
		if(freeChallenger!=null)
		{
			this.freeChallenger.AddRange(freeChallenger);
		}
		this.mustFail = mustFail;
		this.rivalScore = rivalScore;
	}
	
	public StairStartFightRe()
	{
		// Both reference fields start non-null, which reset, assign and marshal rely on, since
		// they call rivalAppeareance without a check.
		rivalAppeareance = GetOtherRoleAppearenceInfoRe.create();
		freeChallenger = new List<StairChallengerInfo>();
	}
	
	public void reset()
	{
		ret = 0;
		rivalRid = 0;
		failReason = 0;
		rivalAppeareance.reset();
		freeChallenger.Clear();
		mustFail = false;
		rivalScore = 0;
	}

	public void assign(ref StairStartFightRe b)
	{
		ret = b.ret;
		rivalRid = b.rivalRid;
		failReason = b.failReason;
		// rivalAppeareance is filled through its own assign rather than shared. freeChallenger
		// gets b's element references, so both beans then point to the same StairChallengerInfo
		// objects.
		rivalAppeareance.assign(ref b.rivalAppeareance);
		freeChallenger.Clear();
		if(b.freeChallenger!=null)
		{
			freeChallenger.AddRange(b.freeChallenger);
		}
		mustFail = b.mustFail;
		rivalScore = b.rivalScore;
	}
	
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex(){ return pIndex; }
	public void setPIndex(int pIndex){this.pIndex = pIndex;}
	public int maxSize() { return 2 * 1024; }
	
	public void init()
	{
		rivalAppeareance = GetOtherRoleAppearenceInfoRe.create();
		freeChallenger = new List<StairChallengerInfo>();
	}
	
	public static StairStartFightRe create()
	{
		StairStartFightRe t = new StairStartFightRe();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if(ret!=0) 
		{
			// Heads 4, 8 and 12 are fields 1, 2 and 3 with tag 0, matching cases 1 to 3 in
			// unmarshal.
			s.marshal1(4).marshal(ret);
		}

		if(rivalRid!=0) 
		{
			s.marshal1(8).marshal(rivalRid);
		}

		if(failReason!=0) 
		{
			s.marshal1(12).marshal(failReason);
		}

		{
			// This field is attempted on every call, not only when set. Head 18 is 4<<2|2, field 4
			// with tag 2. If the stream grew by fewer than 3, the nested bean is treated as empty
			// and the stream is cut back to the saved size.
			int backup = s.size(); rivalAppeareance.marshal(s.marshal1(18)); if(s.size() - backup < 3) s.resize(backup);
		}

		if(freeChallenger!=null && freeChallenger.Count>0) 
		{
			// 5890 is 0x1702. Head 0x17 is 23, which is field 5 with tag 3 (23>>2 = 5, 23&3 = 3),
			// and 0x02 is the element value that case 5 checks before reading the count.
			s.marshal2(5890).marshalUInt(freeChallenger.Count);
			for(int i = 0; i < freeChallenger.Count; i++)
			{
				s.marshal(freeChallenger[i]);
			}
		}

		if(mustFail) 
		{
			// Head 24 is field 6. The value is sent only when true and written as 1, so false is
			// simply absent.
			s.marshal1(24).marshal1(1);
		}

		if(rivalScore!=0) 
		{
			// Head 28 is 7<<2, field 7, read back in case 7.
			s.marshal1(28).marshal(rivalScore);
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
				
				case 1: // int ret
				{
					ret = s.unmarshalInt(tag);
				} break;
				
				case 2: // long rivalRid
				{
					rivalRid = s.unmarshalLong(tag);
				} break;
				
				case 3: // int failReason
				{
					failReason = s.unmarshalInt(tag);
				} break;
				
				case 4: // GetOtherRoleAppearenceInfoRe rivalAppeareance
				{
					s.unmarshalBean(rivalAppeareance, tag);
				} break;
				
				case 5: // List<StairChallengerInfo> freeChallenger
				{
					freeChallenger.Clear();
					if(tag != 3) s.unmarshalSkipVar(tag);
					else {
						tag = s.unmarshalUInt1();
						if(tag >> 3 != 0) { s.unmarshalSkipVarSub(tag); break; }
						tag &= 0x7;
						int size = s.unmarshalUInt();
						// At most 65536 slots are reserved up front from the stream's count; the
						// loop still reads every entry.
						freeChallenger.Capacity = size < 0x10000 ? size : 0x10000;
						for(; size > 0; size--)
							freeChallenger.Add(s.unmarshalBeanKV(StairChallengerInfo.create(), tag));
					}
				} break;
				
				case 6: // bool mustFail
				{
					// Any non-zero value decodes as true, so 1 and 5 both give mustFail = true,
					// and 0 gives false.
					mustFail = s.unmarshalInt(tag) != 0;
				} break;
				
				case 7: // int rivalScore
				{
					rivalScore = s.unmarshalInt(tag);
				} break;

				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
