/*
 * Carries a single integer result, ret, and encodes it as field 1 when it is non-zero, plus pIndex
 * as field 62, then a closing 0 header. The decoder reads headers until 0, fills those two ids and
 * skips every other id.
 */
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class TitleEquipRe : IBean
	{
		public const int BEAN_TYPE = 3105;
		/// <summary>
		/// Sent as field 62; excluded from reset and assign.
		/// </summary>
		public int pIndex;
		public int ret;

		public TitleEquipRe(int ret)
		{
			this.ret = ret;
		}
		
		public TitleEquipRe()
		{
		}

		public void reset()
		{
			this.ret = 0;
		}

		public void assign(ref TitleEquipRe b)
		{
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

		public static TitleEquipRe create()
		{
			TitleEquipRe bean = new TitleEquipRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if (this.ret != 0)
			{
				// 4 is id 1 with kind 0, so a zero ret produces no bytes for this field.
				os.marshal1(4).marshal(this.ret);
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
				case 1:
					// ret is decoded with the kind taken from the header's low two bits.
					this.ret = os.unmarshalInt(type);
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
