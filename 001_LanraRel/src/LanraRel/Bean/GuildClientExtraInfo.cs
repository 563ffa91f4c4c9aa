/*
 * Holds extra guild details for the client: a nested leader bean, a declaration string, and two
 * lists of unlocked logo ints that this object owns. marshal writes the leader as field 1 unless
 * it encodes empty, the declaration as field 2 if non-empty, and each list as field 3 or 4 if it
 * has entries. It then writes pIndex and a 0 terminator. unmarshal runs init first, so it decodes
 * into a new leader and new empty lists.
 */
using System.Collections.Generic;


namespace LanraRel.Bean
{
	public class GuildClientExtraInfo : IBean
	{
		public const int BEAN_TYPE = 2147287305;

		public int pIndex;

		public RoleInfoWithFC leader;

		public string declaration;

		public List<int> unlockLogo1;

		public List<int> unlockLogo2;

		/// <summary>
		/// The leader argument is stored as given.
		/// </summary>
		public GuildClientExtraInfo(RoleInfoWithFC leader, string declaration, ICollection<int> unlockLogo1, ICollection<int> unlockLogo2)
		{
			this.leader = leader;
			this.declaration = declaration ?? string.Empty;
			this.unlockLogo1 = new List<int>();
			if (unlockLogo1 != null)
			{
				// The caller's collection is copied element by element, so later changes to that
				// collection do not reach this bean.
				this.unlockLogo1.AddRange(unlockLogo1);
			}
			this.unlockLogo2 = new List<int>();
			if (unlockLogo2 != null)
			{
				this.unlockLogo2.AddRange(unlockLogo2);
			}
		}

		public GuildClientExtraInfo()
		{
			leader = RoleInfoWithFC.create();
			declaration = string.Empty;
			unlockLogo1 = new List<int>();
			unlockLogo2 = new List<int>();
		}

		public void reset()
		{
			leader.reset();
			declaration = string.Empty;
			unlockLogo1.Clear();
			unlockLogo2.Clear();
		}

		public void assign(ref GuildClientExtraInfo b)
		{
			leader.assign(ref b.leader);
			declaration = b.declaration ?? string.Empty;
			unlockLogo1.Clear();
			if (b.unlockLogo1 != null)
			{
				unlockLogo1.AddRange(b.unlockLogo1);
			}
			unlockLogo2.Clear();
			if (b.unlockLogo2 != null)
			{
				unlockLogo2.AddRange(b.unlockLogo2);
			}
		}

		public int Type()
		{
			return 2147287305;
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
			leader = RoleInfoWithFC.create();
			declaration = string.Empty;
			unlockLogo1 = new List<int>();
			unlockLogo2 = new List<int>();
		}

		public static GuildClientExtraInfo create()
		{
			return new GuildClientExtraInfo();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Records the size before the leader so its entry can be dropped if it added under 3
			// bytes. Tag 6 is field 1 with kind 2, and a bean that writes only a 0 terminator adds
			// just two bytes with that tag.
			int position = s.size();
			leader.marshal(s.marshal1(6));
			if (s.size() - position < 3)
			{
				s.resize(position);
			}
			if (declaration.Length > 0)
			{
				s.marshal1(9).marshal(declaration);
			}
			if (unlockLogo1 != null && unlockLogo1.Count > 0)
			{
				// 3840 is 0x0F00, and 4864 below is 0x1300. Read back, 0x0F and 0x13 give fields 3
				// and 4 with kind 3, and the 0x00 sub-byte gives element kind 0, which is passed
				// to unmarshalIntKV.
				s.marshal2(3840).marshalUInt(unlockLogo1.Count);
				for (int i = 0; i < unlockLogo1.Count; i++)
				{
					s.marshal(unlockLogo1[i]);
				}
			}
			if (unlockLogo2 != null && unlockLogo2.Count > 0)
			{
				s.marshal2(4864).marshalUInt(unlockLogo2.Count);
				for (int j = 0; j < unlockLogo2.Count; j++)
				{
					s.marshal(unlockLogo2[j]);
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
				int tag = s.unmarshalUInt1();
				int numType = tag & 3;
				switch (tag >> 2)
				{
				case 0:
					return s;
				case 1:
					s.unmarshalBean(leader, numType);
					break;
				case 2:
					declaration = s.unmarshalString(numType);
					break;
				case 3:
				{
					unlockLogo1.Clear();
					// If field 3 is not a list, it is skipped and unlockLogo1 stays empty. A
					// sub-byte with bits set above the low three is also skipped, through
					// unmarshalSkipVarSub.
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
					// Up-front capacity is capped at 65536. A larger count still reads every item,
					// and the list grows as needed.
					unlockLogo1.Capacity = ((count >= 65536) ? 65536 : count);
					while (count > 0)
					{
						unlockLogo1.Add(s.unmarshalIntKV(numType));
						count--;
					}
					break;
				}
				case 4:
				{
					unlockLogo2.Clear();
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
					unlockLogo2.Capacity = ((count >= 65536) ? 65536 : count);
					while (count > 0)
					{
						unlockLogo2.Add(s.unmarshalIntKV(numType));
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
