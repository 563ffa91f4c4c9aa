/*
 * Holds one world-achievement record: an achievement id, a timeMS value and a list of
 * OneWorldAchievementOneRoleInfo role entries. marshal writes the list as field 1 with header 1794
 * (7 * 256 + 2: tag 7 is field 1 kind 3, element kind 2), then achievementId as field 4 and timeMS
 * as field 5, skipping zeros and an empty list. unmarshal rebuilds the list through init before
 * reading.
 */
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	
	//一个成就的单条记录
	public class OneWorldAchievementInfo : IBean
	{
		public const int BEAN_TYPE = 913;
	
		public int pIndex;
		public List<OneWorldAchievementOneRoleInfo> roleInfos;
		public int achievementId;	//成就id
		public long timeMS;
		
		/// <summary>
		/// roleInfos gets a new list filled from the argument, or an empty one when the argument is
		/// null.
		/// </summary>
		public OneWorldAchievementInfo(ICollection<OneWorldAchievementOneRoleInfo> roleInfos, int achievementId, long timeMS)
		{
			this.roleInfos = new List<OneWorldAchievementOneRoleInfo>();
			if (null != roleInfos)
			{
				this.roleInfos.AddRange(roleInfos);
			}
			this.achievementId = achievementId;
			this.timeMS = timeMS;
		}
	
		public OneWorldAchievementInfo()
		{
			roleInfos = new List<OneWorldAchievementOneRoleInfo>();
		}
	
		public void reset()
		{
			roleInfos.Clear();
			achievementId = 0;
			timeMS = 0L;
		}
	
		/// <summary>
		/// Entries of b.roleInfos are added to this bean's own list. achievementId and timeMS are
		/// copied; pIndex is not.
		/// </summary>
		public void assign(ref OneWorldAchievementInfo b)
		{
			roleInfos.Clear();
			if (null != b.roleInfos)
			{
				roleInfos.AddRange(b.roleInfos);
			}
			achievementId = b.achievementId;
			timeMS = b.timeMS;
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
			roleInfos = new List<OneWorldAchievementOneRoleInfo>();
		}
	
		public static OneWorldAchievementInfo create()
		{
			OneWorldAchievementInfo m = new OneWorldAchievementInfo();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			if (null != roleInfos && roleInfos.Count > 0)
			{
				os.marshal2(1794).marshalUInt(roleInfos.Count);
				for (int _i = 0; _i < roleInfos.Count; _i++)
				{
					os.marshal(roleInfos[_i]);
				}
			}
			if (achievementId != 0)
			{
				os.marshal1(16).marshal(achievementId);
			}
			if (timeMS != 0L)
			{
				os.marshal1(20).marshal(timeMS);
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (;;)
			{
				// BEGIN AUTO SERIZLIZE
				int n = os.unmarshalUInt1();
				int t = n & 3;
				switch (n >> 2)
				{
				case 0:
					return os;
				case 1:
					{
						roleInfos.Clear();
						if (t != 3)
						{
							os.unmarshalSkipVar(t);
							break;
						}
						t = os.unmarshalUInt1();
						// If the sub byte has bits set above its low 3, the list is skipped and
						// roleInfos stays empty. Otherwise its low 3 bits are the element kind
						// passed to unmarshalBeanKV.
						if ((t >> 3) != 0)
						{
							os.unmarshalSkipVarSub(t);
							break;
						}
						t &= 7;
						int _c = os.unmarshalUInt();
						// Capacity is limited to 65536 entries up front; more entries still load,
						// and the list grows to hold them.
						roleInfos.Capacity = _c < 65536 ? _c : 65536;
						for (; _c > 0; _c--)
						{
							roleInfos.Add(os.unmarshalBeanKV(OneWorldAchievementOneRoleInfo.create(), t));
						}
						break;
					}
				case 4:
					{
						achievementId = os.unmarshalInt(t);
						break;
					}
				case 5:
					{
						timeMS = os.unmarshalLong(t);
						break;
					}
				case 62:
					{
						pIndex = os.unmarshalInt(t);
						break;
					}
				default:
					os.unmarshalSkipVar(t);
					break;
				}
			}
		}
	}
}
