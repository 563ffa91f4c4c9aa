/*
 * Holds a map from long keys to CSFight beans, each of which is itself a map of CSAttack beans. It
 * encodes this map the same way CSFight encodes its attacks: one map container under field 1, then
 * pIndex under field 62 and a closing zero.
 */
namespace LanraRel.Bean
{
	public class CSFights : IBean
	{
		public const int BEAN_TYPE = 2147296296;
		public int Type() { return BEAN_TYPE; }
		public int reType() { return 0; }

		public int pIndex;
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		
		public System.Collections.Generic.Dictionary<long, CSFight> fights;
		
		public CSFights(System.Collections.Generic.IDictionary<long, CSFight> fights)
		{
			this.fights = new System.Collections.Generic.Dictionary<long, CSFight>();
			// A null argument leaves the new dictionary empty.
			if (null != fights) Util.addAll(this.fights, fights);
		}

		public CSFights()
		{
			fights = new System.Collections.Generic.Dictionary<long, CSFight>();
		}

		public void reset()
		{
			fights.Clear();
		}
		
		public void assign(ref CSFights b)
		{
			fights.Clear();
			if (null != b.fights) Util.addAll(fights, b.fights);
		}
		
		public int initSize() { return 64; }
		public int maxSize() { return 256; }
		
		public void init()
		{
			fights = new System.Collections.Generic.Dictionary<long, CSFight>();
		}

		public static CSFights create()
		{
			var o = new CSFights();
			
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
		    if (null != fights && fights.Count > 0)
			{
				// This uses the same 1858 tag as CSFight: a map container with key kind 0 and bean
				// values of kind 2. Each value's own marshal writes its nested map.
				s.marshal2(1858).marshalUInt(fights.Count);
				var __e = fights.GetEnumerator();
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
					fights.Clear();
					if (3 != u)
					{
						s.unmarshalSkipVar(u);
						break;
					}
					u = s.unmarshalUInt1();
					// A sub-byte without 01 in its top two bits is not a map and is skipped.
					if (1 != u>>6) 
					{
						s.unmarshalSkipVarSub(u);
						break;
					}
					var x = u>>3 & 7;
					u &= 7;
					var n = s.unmarshalUInt();
					// Each value gets a fresh CSFight from create, and a repeated key makes
					// Dictionary.Add throw.
					for (; n>0; --n)
						fights.Add(s.unmarshalLongKV(x), s.unmarshalBeanKV(CSFight.create(), u));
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
