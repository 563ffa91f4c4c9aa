/*
 * Carries one title id and encodes it as field 1 with kind 0 when it is non-zero, plus pIndex as
 * field 62, ending with a 0 header. unmarshal fills those two ids and skips any others until the 0
 * header.
 */
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class TitleEquip : IBean
	{
		public const int BEAN_TYPE = 3104;
		/// <summary>
		/// Written as field 62, but reset and assign do not touch it.
		/// </summary>
		public int pIndex;
		public int titleId;

		public TitleEquip(int titleId)
		{
			this.titleId = titleId;
		}
		
		public TitleEquip()
		{
		}

		public void reset()
		{
			this.titleId = 0;
		}

		public void assign(ref TitleEquip b)
		{
			this.titleId = b.titleId;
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

		public static TitleEquip create()
		{
			TitleEquip bean = new TitleEquip();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if (this.titleId != 0)
			{
				// 4 is id 1 with kind 0; a zero titleId is not written at all.
				os.marshal1(4).marshal(this.titleId);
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
				// Example: header 4 gives id 1 and kind 0, so the integer goes to titleId.
				int type = header & 3;
				switch (header >> 2)
				{
				case 0:
					return os;
				case 1:
					this.titleId = os.unmarshalInt(type);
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
