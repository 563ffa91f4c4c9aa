/*
 * Holds a map from long keys to CSAttack beans and writes it as a single map container under field
 * 1, followed by pIndex and a closing zero. unmarshal rebuilds the map and reads each key and bean
 * value in turn.
 */
namespace LanraRel.Bean
{
	public class CSFight : IBean
	{
		public const int BEAN_TYPE = 2147296291;
		public int Type() { return BEAN_TYPE; }
		public int reType() { return 0; }

		public int pIndex;
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		
		public System.Collections.Generic.Dictionary<long, CSAttack> attacks;
		
		public CSFight(System.Collections.Generic.IDictionary<long, CSAttack> attacks)
		{
			this.attacks = new System.Collections.Generic.Dictionary<long, CSAttack>();
			// A null argument leaves the new dictionary empty.
			if (null != attacks) Util.addAll(this.attacks, attacks);
		}

		public CSFight()
		{
			attacks = new System.Collections.Generic.Dictionary<long, CSAttack>();
		}

		public void reset()
		{
			attacks.Clear();
		}
		
		public void assign(ref CSFight b)
		{
			attacks.Clear();
			if (null != b.attacks) Util.addAll(attacks, b.attacks);
		}
		
		public int initSize() { return 64; }
		public int maxSize() { return 256; }
		
		public void init()
		{
			attacks = new System.Collections.Generic.Dictionary<long, CSAttack>();
		}

		public static CSFight create()
		{
			var o = new CSFight();
			
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
		    if (null != attacks && attacks.Count > 0)
			{
				// 1858 reads as byte 7 (field 1, kind 3) followed by 0x42. Its top bits 01 mark a
				// map, bits 3 to 5 give key kind 0, and bits 0 to 2 give value kind 2 for beans.
				// The pairs follow in the dictionary's enumeration order.
				s.marshal2(1858).marshalUInt(attacks.Count);
				var __e = attacks.GetEnumerator();
				while (__e.MoveNext())
					s.marshal(__e.Current.Key).marshal(__e.Current.Value);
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
					attacks.Clear();
					if (3 != u)
					{
						s.unmarshalSkipVar(u);
						break;
					}
					u = s.unmarshalUInt1();
					// The sub-byte is taken as a map only when its top two bits are 01; anything
					// else is skipped and attacks stays empty.
					if (1 != u>>6) 
					{
						s.unmarshalSkipVarSub(u);
						break;
					}
					// x is the key's kind and u, after masking, is the value's kind, so 0x42 gives
					// key kind 0 and value kind 2.
					var x = u>>3 & 7;
					u &= 7;
					var n = s.unmarshalUInt();
					// Dictionary.Add throws on a key already present, so a stream that repeats a
					// key fails to decode. No capacity is reserved here.
					for (; n>0; --n)
						attacks.Add(s.unmarshalLongKV(x), s.unmarshalBeanKV(CSAttack.create(), u));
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
