/*
 * Holds an end time as a long and an is-new flag as a bool, and encodes them as tagged fields
 * ending in a 0 header. The fields use ids 2 and 3; id 1 is not used and is skipped on read like
 * any unknown id. The bool travels as a one-byte integer and is decoded as true for any non-zero
 * value.
 */
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class Title : IBean
	{
		public const int BEAN_TYPE = 2147288085;
		/// <summary>
		/// Written as field 62; reset and assign leave it as it is.
		/// </summary>
		public int pIndex;
		public long endTime;
		public bool isNew;

		public Title(long endTime, bool isNew)
		{
			this.endTime = endTime;
			this.isNew = isNew;
		}
		
		public Title()
		{
		}

		public void reset()
		{
			this.endTime = 0L;
			this.isNew = false;
		}

		public void assign(ref Title b)
		{
			this.endTime = b.endTime;
			this.isNew = b.isNew;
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
			return 0x100;
		}

		public void init()
		{
		}

		public static Title create()
		{
			Title bean = new Title();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if (this.endTime != 0L)
			{
				os.marshal1(8).marshal(this.endTime);
			}
			if (this.isNew)
			{
				// 12 is id 3 with kind 0, and it is followed by a single byte 1; false is never
				// written, since a missing field is how false is encoded.
				os.marshal1(12).marshal1(1);
			}
			if (this.pIndex != 0)
			{
				os.marshal1(248).marshal(this.pIndex);
			}
			return os.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream os)
		{
			this.init();
		    while (true)
			{
				int header = os.unmarshalUInt1();
				int type = header & 3;
				switch (header >> 2)
				{
				case 0:
					return os;
				case 2:
					this.endTime = os.unmarshalLong(type);
					continue;
				case 3:
					// Any non-zero integer is read as true, not just 1.
					this.isNew = (os.unmarshalInt(type) != 0);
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
