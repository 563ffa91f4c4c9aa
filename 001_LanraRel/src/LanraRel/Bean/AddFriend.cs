/*
 * Carries a name and an rid (plus pIndex) in the shared tag format, leaving out an empty name and
 * a zero rid. unmarshal resets only name through init and then decodes fields until the 0 end
 * byte. A stream without field 2 therefore leaves rid at whatever value it held before.
 */
namespace LanraRel.Bean
{
	public class AddFriend : IBean
	{
		public const int BEAN_TYPE = 234;
		
		public string name;
		
		public long rid;
		
		public int pIndex;
		
		public AddFriend(string name, long rid)
		{
			// A null name becomes string.Empty because marshal reads name.Length.
			this.name = (name != null) ? name : string.Empty;
			this.rid = rid;
		}
		
		public AddFriend()
		{
			this.name = string.Empty;
		}
		
		public void reset()
		{
			this.name = string.Empty;
			this.rid = 0L;
		}
		public void assign(ref AddFriend b)
		{
			this.name = (b.name != null) ? b.name : string.Empty;
			this.rid = b.rid;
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
		}
		
		public static AddFriend create()
		{
			AddFriend b = new AddFriend();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		// Tag 5 is field 1 with kind 1, the kind used for strings. Tag 8 is field 2 with kind 0.
		if (this.name.Length > 0)
		s.marshal1(5).marshal(this.name);
		if (this.rid != 0L)
		s.marshal1(8).marshal(this.rid);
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
