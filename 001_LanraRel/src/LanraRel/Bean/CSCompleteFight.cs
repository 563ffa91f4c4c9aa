/*
 * Carries rid, rivalRid, rivalGsId, result, hA, hB, isSurrender and a nested CSAttackDetail as
 * fields 1 to 8 of the tagged stream. marshal sends only non-zero scalars and a true isSurrender,
 * and it drops the nested detail when that writes no fields. unmarshal fills detail through
 * unmarshalBean.
 */
namespace LanraRel.Bean
{
	public class CSCompleteFight : IBean
	{
		public const int BEAN_TYPE = 3309;
		public int Type() { return BEAN_TYPE; }
		public int reType() { return 0; }

		public int pIndex;
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		
		public long rid;
		
		public long rivalRid;
		
		public int rivalGsId;
		
		public int result;
		
		public long hA;
		
		public long hB;
		
		public bool isSurrender;
		
		public CSAttackDetail detail;
		
		public CSCompleteFight(long rid, long rivalRid, int rivalGsId, int result, long hA, long hB, bool isSurrender, CSAttackDetail detail)
		{
			this.rid = rid;
			this.rivalRid = rivalRid;
			this.rivalGsId = rivalGsId;
			this.result = result;
			this.hA = hA;
			this.hB = hB;
			this.isSurrender = isSurrender;
			this.detail = CSAttackDetail.create();
			if (null != detail) this.detail.assign(ref detail);
		}

		public CSCompleteFight()
		{
			detail = CSAttackDetail.create();
		}

		public void reset()
		{
			rid = 0;
			rivalRid = 0;
			rivalGsId = 0;
			result = 0;
			hA = 0;
			hB = 0;
			isSurrender = false;
			detail.reset();
		}
		
		public void assign(ref CSCompleteFight b)
		{
			rid = b.rid;
			rivalRid = b.rivalRid;
			rivalGsId = b.rivalGsId;
			result = b.result;
			hA = b.hA;
			hB = b.hB;
			isSurrender = b.isSurrender;
			// detail.assign copies into the existing detail object, so this.detail is never
			// replaced by b.detail.
			detail.assign(ref b.detail);
		}
		
		public int initSize() { return 64; }
		/// <summary>
		/// maxSize is 20480, larger than the 1024 of the nested detail beans.
		/// </summary>
		public int maxSize() { return 20480; }
		
		public void init()
		{
			// Only detail is replaced here. If a stream omits rid, result or the other scalars,
			// those fields keep whatever values they held before.
			detail = CSAttackDetail.create();
		}

		public static CSCompleteFight create()
		{
			var o = new CSCompleteFight();
			
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
		    if (0 != rid)
				s.marshal1(4).marshal(rid);
			if (0 != rivalRid)
				s.marshal1(8).marshal(rivalRid);
			if (0 != rivalGsId)
				s.marshal1(12).marshal(rivalGsId);
			if (0 != result)
				s.marshal1(16).marshal(result);
			if (0 != hA)
				s.marshal1(20).marshal(hA);
			if (0 != hB)
				s.marshal1(24).marshal(hB);
			if (isSurrender)
				s.marshal1(28).marshal1(1);
			// Tag 34 is field 8 with wire kind 2. An empty detail adds only that tag and its
			// closing zero, 2 bytes, so resize(p) cuts them back off.
			var p = s.size();
			detail.marshal(s.marshal1(34));
			if (3 > s.size()-p) s.resize(p);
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
				case 2: 
				{ 
				rivalRid = s.unmarshalLong(u); break; }
				case 3: 
				{ 
				rivalGsId = s.unmarshalInt(u); break; }
				case 4: 
				{ 
				result = s.unmarshalInt(u); break; }
				case 5: 
				{ 
				hA = s.unmarshalLong(u); break; }
				case 6: 
				{ 
				hB = s.unmarshalLong(u); break; }
				case 7: 
				{ 
				// isSurrender is read through unmarshalInt because it was written as a plain
				// integer.
				isSurrender = 0 != s.unmarshalInt(u); break; }
					case 8: 
					{ 
					s.unmarshalBean(detail, u); break; }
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
