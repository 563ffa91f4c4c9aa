/*
 * Has no fields of its own besides pIndex. With pIndex 0 it encodes to a single 0 header byte, and
 * decoding skips every id except the 0 terminator and 62.
 */
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class TitleExhibit : IBean
	{
		public const int BEAN_TYPE = 3106;
		/// <summary>
		/// Written as field 62; reset and assign are empty, so it is never cleared or copied by
		/// them.
		/// </summary>
		public int pIndex;
		
		public TitleExhibit()
		{
		}

		public void reset()
		{
		}

		public void assign(ref TitleExhibit b)
		{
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

		public static TitleExhibit create()
		{
			TitleExhibit bean = new TitleExhibit();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if (this.pIndex != 0)
			{
				os.marshal1(248).marshal(this.pIndex);
			}
			// The 0 header is the whole encoding when pIndex is 0.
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
				case 62:
					this.pIndex = os.unmarshalInt(type);
					continue;
				}
				os.unmarshalSkipVar(type);
			}
		}
	}
}
