/*
 * Holds one role entry of an achievement record: a nested RoleInfo bean plus rid and fc values.
 * Both constructors and init create roleInfo, so marshal, reset and assign call into it without a
 * null check.
 */
namespace LanraRel.Bean
{
	//上榜角色信息
	public class OneWorldAchievementOneRoleInfo : IBean
	{
		public const int BEAN_TYPE = 914;
	
		public int pIndex;
		public RoleInfo roleInfo;
		public long rid;
		public long fc;	//<战力
		
		public OneWorldAchievementOneRoleInfo(RoleInfo roleInfo, long rid, long fc)
		{
			this.roleInfo = roleInfo ?? RoleInfo.create();
			this.rid = rid;
			this.fc = fc;
		}
	
		public OneWorldAchievementOneRoleInfo()
		{
			roleInfo = RoleInfo.create();
		}
	
		public void reset()
		{
			roleInfo.reset();
			rid = 0L;
			fc = 0L;
		}
	
		/// <summary>
		/// roleInfo is filled in place through its own assign rather than shared with b.
		/// </summary>
		public void assign(ref OneWorldAchievementOneRoleInfo b)
		{
			roleInfo.assign(ref b.roleInfo);
			rid = b.rid;
			fc = b.fc;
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
			roleInfo = RoleInfo.create();
		}
	
		public static OneWorldAchievementOneRoleInfo create()
		{
			OneWorldAchievementOneRoleInfo m = new OneWorldAchievementOneRoleInfo();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			// The nested bean is written under tag 6 (field 1, kind 2). If the tag plus roleInfo's
			// output is under 3 bytes, meaning roleInfo wrote at most one byte, the stream is cut
			// back to n and the field is left out.
			int n = os.size();
			roleInfo.marshal(os.marshal1(6));
			if (os.size() - n < 3)
			{
				os.resize(n);
			}
			if (rid != 0L)
			{
				os.marshal1(8).marshal(rid);
			}
			if (fc != 0L)
			{
				os.marshal1(12).marshal(fc);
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
						os.unmarshalBean(roleInfo, t);
						break;
					}
				case 2:
					{
						rid = os.unmarshalLong(t);
						break;
					}
				case 3:
					{
						fc = os.unmarshalLong(t);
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
