/*
 * Holds win, the HP lists attackPetHps and defendPetHps, and the role HP and team id of each side,
 * and encodes them as a tagged stream. Zero scalars and empty lists are left out on writing.
 * Because unmarshal starts from init, they come back as zero or empty on reading. The scalars use
 * fields 1, 3, 4, 6 and 7 with wire kind 0, and the two HP lists are containers under fields 2 and
 * 5.
 */
namespace LanraRel.Bean
{
	public class CSAttackPhase : IBean
	{
		public const int BEAN_TYPE = 2147296295;
		public int Type() { return BEAN_TYPE; }
		public int reType() { return 0; }

		public int pIndex;
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		
		public int win;
		
		public System.Collections.Generic.List<long> attackPetHps;
		
		public long attackRoleHp;
		
		public int attackTeamId;
		
		public System.Collections.Generic.List<long> defendPetHps;
		
		public long defendRoleHp;
		
		public int defendTeamId;
		
		public CSAttackPhase(int win, System.Collections.Generic.ICollection<long> attackPetHps, long attackRoleHp, int attackTeamId, System.Collections.Generic.ICollection<long> defendPetHps, long defendRoleHp, int defendTeamId)
		{
			this.win = win;
			// Lists are copied element by element, and null input gives an empty list.
			this.attackPetHps = new System.Collections.Generic.List<long>();
			if (null != attackPetHps) this.attackPetHps.AddRange(attackPetHps);
			this.attackRoleHp = attackRoleHp;
			this.attackTeamId = attackTeamId;
			this.defendPetHps = new System.Collections.Generic.List<long>();
			if (null != defendPetHps) this.defendPetHps.AddRange(defendPetHps);
			this.defendRoleHp = defendRoleHp;
			this.defendTeamId = defendTeamId;
		}

		public CSAttackPhase()
		{
			attackPetHps = new System.Collections.Generic.List<long>();
			defendPetHps = new System.Collections.Generic.List<long>();
		}

		/// <summary>
		/// reset clears the existing lists in place, so any other holder of these list objects sees
		/// them emptied; init instead swaps in new lists.
		/// </summary>
		public void reset()
		{
			win = 0;
			attackPetHps.Clear();
			attackRoleHp = 0;
			attackTeamId = 0;
			defendPetHps.Clear();
			defendRoleHp = 0;
			defendTeamId = 0;
		}
		
		/// <summary>
		/// assign copies the longs into this object's own lists; pIndex is not copied.
		/// </summary>
		public void assign(ref CSAttackPhase b)
		{
			win = b.win;
			attackPetHps.Clear();
			if (null != b.attackPetHps) attackPetHps.AddRange(b.attackPetHps);
			attackRoleHp = b.attackRoleHp;
			attackTeamId = b.attackTeamId;
			defendPetHps.Clear();
			if (null != b.defendPetHps) defendPetHps.AddRange(b.defendPetHps);
			defendRoleHp = b.defendRoleHp;
			defendTeamId = b.defendTeamId;
		}
		
		public int initSize() { return 64; }
		public int maxSize() { return 1024; }
		
		public void init()
		{
			attackPetHps = new System.Collections.Generic.List<long>();
			defendPetHps = new System.Collections.Generic.List<long>();
			win = 0;
			attackRoleHp = 0;
			attackTeamId = 0;
			defendRoleHp = 0;
			defendTeamId = 0;
		}

		public static CSAttackPhase create()
		{
			var o = new CSAttackPhase();
			
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
		    // Tag 4 is field 1 shifted left by two with wire kind 0; 12, 16, 24 and 28 follow the
		    // same rule for fields 3, 4, 6 and 7.
		    if (0 != win)
				s.marshal1(4).marshal(win);
			if (null != attackPetHps && attackPetHps.Count > 0)
			{
				// 2816 reads as field 2 with container kind 3 and element kind 0, and 5888 has the
				// same shape for field 5.
				s.marshal2(2816).marshalUInt(attackPetHps.Count);
				for (int i = 0; i < attackPetHps.Count; i++)
					s.marshal(attackPetHps[i]);
			}
			// Once written, a zero HP cannot be told apart from a missing one, because neither is
			// sent.
			if (0 != attackRoleHp)
				s.marshal1(12).marshal(attackRoleHp);
			if (0 != attackTeamId)
				s.marshal1(16).marshal(attackTeamId);
			if (null != defendPetHps && defendPetHps.Count > 0)
			{
				s.marshal2(5888).marshalUInt(defendPetHps.Count);
				for (int i = 0; i < defendPetHps.Count; i++)
					s.marshal(defendPetHps[i]);
			}
			if (0 != defendRoleHp)
				s.marshal1(24).marshal(defendRoleHp);
			if (0 != defendTeamId)
				s.marshal1(28).marshal(defendTeamId);
			if (0 != pIndex)
				s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() rebuilds the two lists and clears win, the role HPs and the team ids, so
			// any of them the stream leaves out read as zero.
			init();
			while (true)
			{
				int t = s.unmarshalUInt1();
				int u = t & 3;
				switch (t >> 2)
				{
					case 0: 
					{ 
				return s; }
				case 1: 
				{ 
				win = s.unmarshalInt(u); break; }
					case 2: 
					{ 
					attackPetHps.Clear();
					// If field 2 arrives with any wire kind other than 3, it is skipped and
					// attackPetHps stays empty.
					if (3 != u)
					{
						s.unmarshalSkipVar(u);
						break;
					}
					u = s.unmarshalUInt1();
					if (0 != u>>3)
					{
						s.unmarshalSkipVarSub(u);
						break;
					}
					u &= 7;
					var n = s.unmarshalUInt();
					// The reservation is capped at 65536 so a large count cannot reserve memory
					// ahead of the data; the loop still reads all n values.
					attackPetHps.Capacity = n < 65536 ? n : 65536;
					for (; n>0; --n)
						attackPetHps.Add(s.unmarshalLongKV(u));
					break;
					}
				case 3: 
				{ 
				attackRoleHp = s.unmarshalLong(u); break; }
				case 4: 
				{ 
				attackTeamId = s.unmarshalInt(u); break; }
					case 5: 
					{ 
					// This uses the same container handling as field 2, applied to defendPetHps.
					defendPetHps.Clear();
					if (3 != u)
					{
						s.unmarshalSkipVar(u);
						break;
					}
					u = s.unmarshalUInt1();
					if (0 != u>>3)
					{
						s.unmarshalSkipVarSub(u);
						break;
					}
					u &= 7;
					var n = s.unmarshalUInt();
					defendPetHps.Capacity = n < 65536 ? n : 65536;
					for (; n>0; --n)
						defendPetHps.Add(s.unmarshalLongKV(u));
					break;
					}
				case 6: 
				{ 
				defendRoleHp = s.unmarshalLong(u); break; }
				case 7: 
				{ 
				defendTeamId = s.unmarshalInt(u); break; }
				case 62: 
				{ 
				pIndex = s.unmarshalInt(u); break; }
				default:
				{
				// Fields this class does not know are skipped by their wire kind.
				s.unmarshalSkipVar(u); break; }
				}
			}
		}
	}
}
