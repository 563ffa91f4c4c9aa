/*
 * Groups an attacker and a defender CSAttackBasicInfo with an ordered list of CSAttackPhase beans,
 * and encodes them in the same tagged stream format. The two side beans are nested inline and
 * dropped from the output when they write no fields. The phase list is written as a container of
 * bean elements. The constructor and assign copy the side beans' values, but they add the very
 * same phase objects to the list, so those phases are shared with the source.
 */
namespace LanraRel.Bean
{
	public class CSAttackDetail : IBean
	{
		public const int BEAN_TYPE = 2147296293;
		public int Type() { return BEAN_TYPE; }
		public int reType() { return 0; }

		public int pIndex;
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		
		public CSAttackBasicInfo attacker;
		
		public CSAttackBasicInfo defender;
		
		public System.Collections.Generic.List<CSAttackPhase> phases;
		
		public CSAttackDetail(CSAttackBasicInfo attacker, CSAttackBasicInfo defender, System.Collections.Generic.ICollection<CSAttackPhase> phases)
		{
			// Using create and then assign keeps this.attacker a separate object from the caller's
			// bean.
			this.attacker = CSAttackBasicInfo.create();
			if (null != attacker) this.attacker.assign(ref attacker);
			this.defender = CSAttackBasicInfo.create();
			if (null != defender) this.defender.assign(ref defender);
			this.phases = new System.Collections.Generic.List<CSAttackPhase>();
			if (null != phases) this.phases.AddRange(phases);
		}

		public CSAttackDetail()
		{
			attacker = CSAttackBasicInfo.create();
			defender = CSAttackBasicInfo.create();
			phases = new System.Collections.Generic.List<CSAttackPhase>();
		}

		public void reset()
		{
			attacker.reset();
			defender.reset();
			phases.Clear();
		}
		
		public void assign(ref CSAttackDetail b)
		{
			attacker.assign(ref b.attacker);
			defender.assign(ref b.defender);
			phases.Clear();
			if (null != b.phases) phases.AddRange(b.phases);
		}
		
		public int initSize() { return 64; }
		public int maxSize() { return 1024; }
		
		public void init()
		{
			attacker = CSAttackBasicInfo.create();
			defender = CSAttackBasicInfo.create();
			phases = new System.Collections.Generic.List<CSAttackPhase>();
		}

		public static CSAttackDetail create()
		{
			var o = new CSAttackDetail();
			
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
            // p records the size before the tag so that an empty nested bean can be undone. With
            // no fields set it writes only tag 6 and its closing zero, 2 bytes, which is under 3,
            // so resize(p) removes both.
            var p = s.size();
			attacker.marshal(s.marshal1(6));
			if (3 > s.size()-p) s.resize(p);
			p = s.size();
			defender.marshal(s.marshal1(10));
			if (3 > s.size()-p) s.resize(p);
			if (null != phases && phases.Count > 0)
			{
				// 3842 reads as byte 15 (field 3, kind 3) followed by byte 2, the element kind for
				// nested beans.
				s.marshal2(3842).marshalUInt(phases.Count);
				for (int i = 0; i < phases.Count; i++)
					s.marshal(phases[i]);
			}
			if (0 != pIndex)
				s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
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
				// unmarshalBean fills the attacker object that init created fresh at the start of
				// unmarshal.
				s.unmarshalBean(attacker, u); break; }
					case 2: 
					{ 
				s.unmarshalBean(defender, u); break; }
					case 3: 
					{ 
					phases.Clear();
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
					phases.Capacity = n < 65536 ? n : 65536;
					for (; n>0; --n)
						phases.Add(s.unmarshalBeanKV(CSAttackPhase.create(), u));
					break;
					}
				case 62: 
				{ 
				pIndex = s.unmarshalInt(u); break; }
				default:
				{
				s.unmarshalSkipVar(u); break; }
				}
			}
		}
	}
}
