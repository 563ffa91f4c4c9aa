/*
 * Holds a start and an end time as strings, and encodes each non-empty one as a tagged field of
 * kind 1 followed by the string. A 0 header terminates the bean. The constructors and assign turn
 * null into an empty string, which keeps the Length checks in marshal from reaching a null.
 * unmarshal reads strings for ids 1 and 2 and skips other ids.
 */
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class Times : IBean
	{
		public const int BEAN_TYPE = 1264;
		/// <summary>
		/// Written as field 62 but not reset or copied by assign.
		/// </summary>
		public int pIndex;
		public string startTime;
		public string endTime;

		/// <summary>
		/// Null arguments become string.Empty, so both fields are non-null after construction.
		/// </summary>
		public Times(string startTime, string endTime)
		{
			this.startTime = ((startTime == null) ? string.Empty : startTime);
			this.endTime = ((endTime == null) ? string.Empty : endTime);
		}
		
		public Times()
		{
			this.startTime = string.Empty;
			this.endTime = string.Empty;
		}

		public void reset()
		{
			this.startTime = string.Empty;
			this.endTime = string.Empty;
		}

		/// <summary>
		/// Null strings in b are copied as empty strings, so the fields stay non-null.
		/// </summary>
		public void assign(ref Times b)
		{
			this.startTime = ((b.startTime == null) ? string.Empty : b.startTime);
			this.endTime = ((b.endTime == null) ? string.Empty : b.endTime);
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
			this.startTime = string.Empty;
			this.endTime = string.Empty;
		}

		public static Times create()
		{
			Times bean = new Times();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if (this.startTime.Length > 0)
			{
				// 5 is id 1 with kind 1; 9 is id 2 with kind 1; kind 1 is the one this bean uses
				// for strings.
				os.marshal1(5).marshal(this.startTime);
			}
			if (this.endTime.Length > 0)
			{
				os.marshal1(9).marshal(this.endTime);
			}
			if (this.pIndex != 0)
			{
				os.marshal1(248).marshal(this.pIndex);
			}
			return os.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream os)
		{
			// Resets both strings to empty, so a time missing from the stream decodes as "".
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
					this.startTime = os.unmarshalString(type);
					continue;
				case 2:
					this.endTime = os.unmarshalString(type);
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
