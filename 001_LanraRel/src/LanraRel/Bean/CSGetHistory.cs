/*
 * Carries a single long, rid, sent under tag 4 (field 1, wire kind 0) when it is non-zero,
 * followed by pIndex under field 62 and the closing zero.
 */
namespace LanraRel.Bean
{
	public class CSGetHistory : IBean
	{
		public const int BEAN_TYPE = 3304;
		public int Type() { return BEAN_TYPE; }
		public int reType() { return 0; }

		public int pIndex;
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		
		public long rid;
		
		public CSGetHistory(long rid)
		{
			this.rid = rid;
		}

		public CSGetHistory()
		{
		}

		public void reset()
		{
			rid = 0;
		}
		
		public void assign(ref CSGetHistory b)
		{
			rid = b.rid;
		}
		
		public int initSize() { return 64; }
		public int maxSize() { return 256; }
		
		/// <summary>
		/// init is empty, so decoding into a reused object keeps its old rid if the stream omits
		/// it.
		/// </summary>
		public void init()
		{
		}

		public static CSGetHistory create()
		{
			var o = new CSGetHistory();
			
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
		    if (0 != rid)
				s.marshal1(4).marshal(rid);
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
				rid = s.unmarshalLong(u); break; }
				case 62: 
				{ 
				pIndex = s.unmarshalInt(u); break; }
				default:
				{
				// Any other field is skipped by its wire kind.
				s.unmarshalSkipVar(u); break; }
				}
			}
		}
	}
}
