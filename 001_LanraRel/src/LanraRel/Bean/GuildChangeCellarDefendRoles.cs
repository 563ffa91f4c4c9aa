/*
 * Holds a list of long ids, defendRids, plus pIndex, and writes them to and reads them from an
 * OctetsStream as tagged fields ending in a 0 byte. marshal writes the list as field 1 only when
 * it has entries and pIndex as field 62 only when it is non-zero. unmarshal reads tags until the 0
 * terminator and skips any it does not handle. The constructor and assign copy list contents into
 * this bean's own list instead of keeping the caller's.
 */
using System.Collections.Generic;


namespace LanraRel.Bean
{
	public class GuildChangeCellarDefendRoles : IBean
	{
		public const int BEAN_TYPE = 2146;

		public int pIndex;

		public List<long> defendRids;

		public GuildChangeCellarDefendRoles(ICollection<long> defendRids)
		{
			this.defendRids = new List<long>();
			if (defendRids != null)
			{
				this.defendRids.AddRange(defendRids);
			}
		}

		public GuildChangeCellarDefendRoles()
		{
			defendRids = new List<long>();
		}

		public void reset()
		{
			defendRids.Clear();
		}

		public void assign(ref GuildChangeCellarDefendRoles b)
		{
			defendRids.Clear();
			if (b.defendRids != null)
			{
				defendRids.AddRange(b.defendRids);
			}
		}

		public int Type()
		{
			return 2146;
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
			return 1024;
		}

		public void init()
		{
			defendRids = new List<long>();
		}

		public static GuildChangeCellarDefendRoles create()
		{
			return new GuildChangeCellarDefendRoles();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (defendRids != null && defendRids.Count > 0)
			{
				// 1792 is 0x0700. When read back below, 0x07 gives field 1 with kind 3 (list), and
				// the 0x00 sub-byte gives element kind 0. The count is written before the items.
				s.marshal2(1792).marshalUInt(defendRids.Count);
				for (int i = 0; i < defendRids.Count; i++)
				{
					s.marshal(defendRids[i]);
				}
			}
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				// tag >> 2 is the field id and tag & 3 the value kind. For example, 248 gives id
				// 62 and kind 0, and 0 gives id 0, which ends the loop.
				int tag = s.unmarshalUInt1();
				int numType = tag & 3;
				switch (tag >> 2)
				{
				case 0:
					return s;
				case 1:
				{
					defendRids.Clear();
					if (numType != 3)
					{
						s.unmarshalSkipVar(numType);
						break;
					}
					numType = s.unmarshalUInt1();
					if (numType >> 3 != 0)
					{
						s.unmarshalSkipVarSub(numType);
						break;
					}
					numType &= 7;
					int count = s.unmarshalUInt();
					// Up-front capacity is capped at 65536, so a large count read from the stream
					// does not reserve that much at once. The list still grows if more items
					// follow.
					defendRids.Capacity = ((count >= 65536) ? 65536 : count);
					while (count > 0)
					{
						defendRids.Add(s.unmarshalLongKV(numType));
						count--;
					}
					break;
				}
				case 62:
					pIndex = s.unmarshalInt(numType);
					break;
				default:
					s.unmarshalSkipVar(numType);
					break;
				}
			}
		}
	}
}
