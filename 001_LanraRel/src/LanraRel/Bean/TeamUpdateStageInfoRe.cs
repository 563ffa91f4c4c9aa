/*
 * Wraps a TeamUpdateStageInfo with a role id and a gs id, and encodes them as tagged fields ending
 * in a 0 header. The nested bean is written as field 1 with kind 2 and decoded in place through
 * unmarshalBean. An empty nested bean is removed from the output after the fact by truncating the
 * stream.
 */
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class TeamUpdateStageInfoRe : IBean
	{
		public const int BEAN_TYPE = 872;
		public int pIndex;
		public TeamUpdateStageInfo teamUpdateStageInfo;
		public long roleId;
		public int gsId;

		/// <summary>
		/// Keeps the given TeamUpdateStageInfo instance itself, so the caller and this bean share
		/// that object.
		/// </summary>
		public TeamUpdateStageInfoRe(TeamUpdateStageInfo teamUpdateStageInfo, long roleId, int gsId)
		{
			this.teamUpdateStageInfo = teamUpdateStageInfo;
			this.roleId = roleId;
			this.gsId = gsId;
		}
		
		public TeamUpdateStageInfoRe()
		{
			this.teamUpdateStageInfo = TeamUpdateStageInfo.create();
		}

		public void reset()
		{
			this.teamUpdateStageInfo.reset();
			this.roleId = 0L;
			this.gsId = 0;
		}

		/// <summary>
		/// Delegates to the nested bean's assign, which copies list contents into this bean's own
		/// instance rather than taking b's.
		/// </summary>
		public void assign(ref TeamUpdateStageInfoRe b)
		{
			this.teamUpdateStageInfo.assign(ref b.teamUpdateStageInfo);
			this.roleId = b.roleId;
			this.gsId = b.gsId;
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
			return 0x40;
		}
		
		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		
		public int maxSize()
		{
			return 0x400;
		}

		public void init()
		{
			this.teamUpdateStageInfo = TeamUpdateStageInfo.create();
		}

		public static TeamUpdateStageInfoRe create()
		{
			TeamUpdateStageInfoRe bean = new TeamUpdateStageInfoRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			// The stream size is recorded so the nested field can be rolled back. Header 6 is id 1
			// with kind 2, then the nested bean writes itself. An empty nested bean produces only
			// its 0 terminator, giving 6 and 0 = 2 bytes, which is below 3, so resize(start) drops
			// both bytes.
			int start = os.size();
			this.teamUpdateStageInfo.marshal(os.marshal1(6));
			if (os.size() - start < 3)
			{
				os.resize(start);
			}
			if (this.roleId != 0L)
			{
				os.marshal1(8).marshal(this.roleId);
			}
			if (this.gsId != 0)
			{
				os.marshal1(12).marshal(this.gsId);
			}
			if (this.pIndex != 0)
			{
				os.marshal1(248).marshal(this.pIndex);
			}
			return os.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream os)
		{
			// Gives the nested field a fresh instance before decoding, so unmarshalBean fills a
			// new object.
			this.init();
		    while (true)
			{
				int header = os.unmarshalUInt1();
				int type = header & 3;
				switch (header >> 2)
				{
				case 0:
					return os;
				case 1:
					// The nested bean is decoded into the existing instance; the kind from the
					// header is passed along.
					os.unmarshalBean(this.teamUpdateStageInfo, type);
					continue;
				case 2:
					this.roleId = os.unmarshalLong(type);
					continue;
				case 3:
					this.gsId = os.unmarshalInt(type);
					continue;
				case 62:
					this.pIndex = os.unmarshalInt(type);
					continue;
				}
			    os.unmarshalSkipVar(type);
			}
		}
	}
}
