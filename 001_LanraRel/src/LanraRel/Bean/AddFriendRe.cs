/*
 * Reply record with name, rid, a nested BasicFriendInfo, friendVersion and ret, encoded in the
 * shared tag format. The constructors and init give friendInfo an instance from
 * BasicFriendInfo.create. assign copies into that instance through its own assign, and unmarshal
 * decodes into the one init just made. init resets only name and friendInfo, so rid, friendVersion
 * and ret keep their old values when the stream omits them.
 */
namespace LanraRel.Bean
{
	public class AddFriendRe : IBean
	{
		public const int BEAN_TYPE = 235;
		
		public string name;
		
		public long rid;
		
		public LanraRel.Bean.BasicFriendInfo friendInfo;
		
		public int friendVersion;
		
		public int ret;
		
		public int pIndex;
		
		public AddFriendRe(string name, long rid, LanraRel.Bean.BasicFriendInfo friendInfo, int friendVersion, int ret)
		{
			this.name = (name != null) ? name : string.Empty;
			this.rid = rid;
			this.friendInfo = (friendInfo != null) ? friendInfo : LanraRel.Bean.BasicFriendInfo.create();
			this.friendVersion = friendVersion;
			this.ret = ret;
		}
		
		public AddFriendRe()
		{
			this.name = string.Empty;
			this.friendInfo = LanraRel.Bean.BasicFriendInfo.create();
		}
		
		public void reset()
		{
			this.name = string.Empty;
			this.rid = 0L;
			this.friendInfo.reset();
			this.friendVersion = 0;
			this.ret = 0;
		}
		public void assign(ref AddFriendRe b)
		{
			this.name = (b.name != null) ? b.name : string.Empty;
			this.rid = b.rid;
			// friendInfo must be non-null here, since assign is called on it.
			this.friendInfo.assign(ref b.friendInfo);
			this.friendVersion = b.friendVersion;
			this.ret = b.ret;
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
			return this.pIndex;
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
			this.name = string.Empty;
			this.friendInfo = LanraRel.Bean.BasicFriendInfo.create();
		}
		
		public static AddFriendRe create()
		{
			AddFriendRe b = new AddFriendRe();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		if (this.name.Length > 0)
		s.marshal1(5).marshal(this.name);
		if (this.rid != 0L)
		s.marshal1(8).marshal(this.rid);
		// This writes tag 14 (field 3, kind 2) and the nested bean, then removes both if fewer
		// than 3 bytes were added. A nested bean that writes only its 0 end byte adds 2 bytes with
		// the tag. For example, a size of 10 before and 12 after is resized back to 10, so the
		// field is dropped.
		int mP_9 = s.size();
		this.friendInfo.marshal(s.marshal1(14));
		if (s.size() - mP_9 <  3) s.resize(mP_9);
		if (this.friendVersion != 0)
		s.marshal1(20).marshal(this.friendVersion);
		if (this.ret != 0)
		s.marshal1(24).marshal(this.ret);
		if (this.pIndex != 0)
		s.marshal1(248).marshal(this.pIndex);

			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			while (true)
			{
				int iTag = s.unmarshalUInt1();
				switch (iTag >> 2)
				{
				case 0:
					return s;
				case 1:
					this.name = s.unmarshalString(iTag & 3);
					break;
				case 2:
					this.rid = s.unmarshalLong(iTag & 3);
					break;
				case 3: 
					// Decodes into the BasicFriendInfo instance that init created at the start of
					// this call.
					s.unmarshalBean(this.friendInfo, iTag & 3);
					break;
				case 5:
					this.friendVersion = s.unmarshalInt(iTag & 3);
					break;
				case 6:
					this.ret = s.unmarshalInt(iTag & 3);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(iTag & 3);
					break;
				default:
					s.unmarshalSkipVar(iTag & 3);
					break;
				}
			}
		}
	}
}
