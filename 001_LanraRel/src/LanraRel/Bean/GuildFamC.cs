/*
 * Holds a level, lastUpTime and three lists: gate ids, FamGate beans and gate open counts. marshal
 * writes level and lastUpTime as fields 1 and 2 when non-zero, then each non-empty list as field
 * 3, 4 or 5 with a count followed by its items, then pIndex and a 0 byte. unmarshal calls init to
 * get new lists, then decodes each list, building FamGate elements with FamGate.create. Nothing
 * here ties the lengths of the three lists to each other.
 */
using System.Collections.Generic;


namespace LanraRel.Bean
{
	public class GuildFamC : IBean
	{
		public const int BEAN_TYPE = 2147287557;

		public int pIndex;

		public int level;

		public long lastUpTime;

		public List<int> gateIds;

		public List<FamGate> gates;

		public List<int> gatesOpenNum;

		public GuildFamC(int level, long lastUpTime, ICollection<int> gateIds, ICollection<FamGate> gates, ICollection<int> gatesOpenNum)
		{
			this.level = level;
			this.lastUpTime = lastUpTime;
			this.gateIds = new List<int>();
			if (gateIds != null)
			{
				this.gateIds.AddRange(gateIds);
			}
			this.gates = new List<FamGate>();
			if (gates != null)
			{
				// Only the list is new; the FamGate objects in it are the caller's instances.
				this.gates.AddRange(gates);
			}
			this.gatesOpenNum = new List<int>();
			if (gatesOpenNum != null)
			{
				this.gatesOpenNum.AddRange(gatesOpenNum);
			}
		}

		public GuildFamC()
		{
			gateIds = new List<int>();
			gates = new List<FamGate>();
			gatesOpenNum = new List<int>();
		}

		public void reset()
		{
			level = 0;
			lastUpTime = 0L;
			gateIds.Clear();
			gates.Clear();
			gatesOpenNum.Clear();
		}

		public void assign(ref GuildFamC b)
		{
			level = b.level;
			lastUpTime = b.lastUpTime;
			gateIds.Clear();
			if (b.gateIds != null)
			{
				gateIds.AddRange(b.gateIds);
			}
			gates.Clear();
			if (b.gates != null)
			{
				// gates receives b's FamGate references, so both beans then point at the same gate
				// objects.
				gates.AddRange(b.gates);
			}
			gatesOpenNum.Clear();
			if (b.gatesOpenNum != null)
			{
				gatesOpenNum.AddRange(b.gatesOpenNum);
			}
		}

		public int Type()
		{
			return 2147287557;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 16;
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
			return 65536;
		}

		public void init()
		{
			gateIds = new List<int>();
			gates = new List<FamGate>();
			gatesOpenNum = new List<int>();
		}

		public static GuildFamC create()
		{
			return new GuildFamC();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (level != 0)
			{
				s.marshal1(4).marshal(level);
			}
			if (lastUpTime != 0L)
			{
				s.marshal1(8).marshal(lastUpTime);
			}
			if (gateIds != null && gateIds.Count > 0)
			{
				// 3840 (0x0F00) marks field 3 as a list with element kind 0. 5888 (0x1700) below
				// marks field 5 the same way.
				s.marshal2(3840).marshalUInt(gateIds.Count);
				for (int i = 0; i < gateIds.Count; i++)
				{
					s.marshal(gateIds[i]);
				}
			}
			if (gates != null && gates.Count > 0)
			{
				// 4866 is 0x1302. The 0x13 byte gives field 4 with kind 3, and the sub-byte 0x02
				// gives element kind 2, the kind passed to unmarshalBeanKV for each FamGate.
				s.marshal2(4866).marshalUInt(gates.Count);
				for (int j = 0; j < gates.Count; j++)
				{
					s.marshal(gates[j]);
				}
			}
			if (gatesOpenNum != null && gatesOpenNum.Count > 0)
			{
				s.marshal2(5888).marshalUInt(gatesOpenNum.Count);
				for (int k = 0; k < gatesOpenNum.Count; k++)
				{
					s.marshal(gatesOpenNum[k]);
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
			// init swaps in three new lists, so a list obtained from this object earlier keeps its
			// old contents.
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
					level = s.unmarshalInt(numType);
					break;
				case 2:
					lastUpTime = s.unmarshalLong(numType);
					break;
				case 3:
				{
					gateIds.Clear();
					// If field 3 has the wrong kind or is not a plain list, it is skipped and
					// gateIds stays empty.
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
					gateIds.Capacity = ((count >= 65536) ? 65536 : count);
					while (count > 0)
					{
						gateIds.Add(s.unmarshalIntKV(numType));
						count--;
					}
					break;
				}
				case 4:
				{
					gates.Clear();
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
					// Up-front capacity is capped as for the int lists. Each element is a new
					// FamGate from FamGate.create, filled by unmarshalBeanKV.
					gates.Capacity = ((count >= 65536) ? 65536 : count);
					while (count > 0)
					{
						gates.Add(s.unmarshalBeanKV(FamGate.create(), numType));
						count--;
					}
					break;
				}
				case 5:
				{
					gatesOpenNum.Clear();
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
					gatesOpenNum.Capacity = ((count >= 65536) ? 65536 : count);
					while (count > 0)
					{
						gatesOpenNum.Add(s.unmarshalIntKV(numType));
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
