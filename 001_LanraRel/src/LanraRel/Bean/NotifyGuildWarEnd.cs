/*
 * Represents a guild-war end notice with no fields besides pIndex. marshal writes pIndex only when
 * it is nonzero and always finishes with a 0 byte; unmarshal loops over tags until that byte.
 */
namespace LanraRel.Bean
{
	public class NotifyGuildWarEnd : IBean
	{
		public const int BEAN_TYPE = 122026;
	
		public int pIndex;
		
		public NotifyGuildWarEnd()
		{
		}
	
		/// <summary>
		/// reset and assign are empty, since the only field, pIndex, is left out of both.
		/// </summary>
		public void reset()
		{
		}
	
		public void assign(ref NotifyGuildWarEnd b)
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
		}
	
		public static NotifyGuildWarEnd create()
		{
			NotifyGuildWarEnd m = new NotifyGuildWarEnd();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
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
				// Any field id other than 0 and 62 is skipped using the kind in the low 2 bits.
				switch (n >> 2)
				{
				case 0:
					return os;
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
