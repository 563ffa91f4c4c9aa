/*
 * Carries dart type, dart count and a free flag as integers, and writes each non-zero one to an
 * OctetsStream as a header byte plus value. The header is the field id shifted left two bits with
 * kind 0. A 0 header ends the bean. unmarshal reads headers until 0, fills ids 1 to 3 and 62, and
 * skips the rest.
 */
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class ThrowDart : IBean
	{
		public const int BEAN_TYPE = 204;
		/// <summary>
		/// Encoded as field 62; reset and assign ignore it.
		/// </summary>
		public int pIndex;
		public int dartType;
		public int dartCount;
		public int isFree;

		public ThrowDart(int dartType, int dartCount, int isFree)
		{
			this.dartType = dartType;
			this.dartCount = dartCount;
			this.isFree = isFree;
		}
		
		public ThrowDart()
		{
		}

		public void reset()
		{
			this.dartType = 0;
			this.dartCount = 0;
			this.isFree = 0;
		}

		public void assign(ref ThrowDart b)
		{
			this.dartType = b.dartType;
			this.dartCount = b.dartCount;
			this.isFree = b.isFree;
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

		/// <summary>
		/// Has no lists to allocate, so unmarshal reuses the current field values as its starting
		/// point.
		/// </summary>
		public void init()
		{
		}

		public static ThrowDart create()
		{
			ThrowDart bean = new ThrowDart();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if (this.dartType != 0)
			{
				// 4 is id 1 with kind 0; 8 and 12 follow as ids 2 and 3, and 248 is id 62.
				os.marshal1(4).marshal(this.dartType);
			}
			if (this.dartCount != 0)
			{
				os.marshal1(8).marshal(this.dartCount);
			}
			if (this.isFree != 0)
			{
				os.marshal1(12).marshal(this.isFree);
			}
			if (this.pIndex != 0)
			{
				os.marshal1(248).marshal(this.pIndex);
			}
			// The 0 header marks the end for unmarshal.
			return os.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream os)
		{
			this.init();
		    while (true)
			{
				int header = os.unmarshalUInt1();
				// Example: header 8 gives kind 0 and id 2, so the value goes to dartCount.
				int type = header & 3;
				switch (header >> 2)
				{
				case 0:
					return os;
				case 1:
					this.dartType = os.unmarshalInt(type);
					continue;
				case 2:
					this.dartCount = os.unmarshalInt(type);
					continue;
				case 3:
					this.isFree = os.unmarshalInt(type);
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
