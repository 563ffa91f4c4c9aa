/*
 * Holds two integer lists and a pIndex, and converts them to and from an OctetsStream in a tagged
 * format. Each field starts with a tag byte: the upper six bits are the field number and the lower
 * two bits are the value kind. Empty lists and a zero pIndex are left out, and a 0 byte ends the
 * record. unmarshal first calls init to get fresh empty lists. It then reads tags until that 0
 * byte and skips field numbers it does not know, so records with extra fields still parse.
 */
namespace LanraRel.Bean
{
	public class AchievementCount : IBean
	{
		public const int BEAN_TYPE = 327;
		
		public System.Collections.Generic.List<int> groupIds;
		
		public System.Collections.Generic.List<int> groupNums;
		
		public int pIndex;
		
		public AchievementCount(System.Collections.Generic.ICollection<int> groupIds, System.Collections.Generic.ICollection<int> groupNums)
		{
			this.groupIds = new System.Collections.Generic.List<int>();
			if (groupIds != null)
			{
				this.groupIds.AddRange(groupIds);
			}
			this.groupNums = new System.Collections.Generic.List<int>();
			if (groupNums != null)
			{
				this.groupNums.AddRange(groupNums);
			}
		}
		
		public AchievementCount()
		{
			this.groupIds = new System.Collections.Generic.List<int>();
			this.groupNums = new System.Collections.Generic.List<int>();
		}
		
		public void reset()
		{
			this.groupIds.Clear();
			this.groupNums.Clear();
		}
		/// <summary>
		/// Copies both lists element by element into this object's own lists instead of taking b's
		/// list references. pIndex is not copied.
		/// </summary>
		public void assign(ref AchievementCount b)
		{
			this.groupIds.Clear();
			if (b.groupIds != null)
			{
				this.groupIds.AddRange(b.groupIds);
			}
			this.groupNums.Clear();
			if (b.groupNums != null)
			{
				this.groupNums.AddRange(b.groupNums);
			}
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
			return 64;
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
			return 1024;
		}
		public void init()
		{
			this.groupIds = new System.Collections.Generic.List<int>();
			this.groupNums = new System.Collections.Generic.List<int>();
		}
		
		public static AchievementCount create()
		{
			AchievementCount b = new AchievementCount();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		// Read back by unmarshal, 1792 is tag byte 7 (field 1, kind 3 for a list) followed by
		// element-kind byte 0, and then the count and each int.
		if (this.groupIds != null && this.groupIds.Count > 0)
		{
		s.marshal2(1792); s.marshalUInt(this.groupIds.Count);
		for (int i = 0; i < this.groupIds.Count; ++i)
			s.marshal(this.groupIds[i]);
		}
		if (this.groupNums != null && this.groupNums.Count > 0)
		{
		s.marshal2(2816); s.marshalUInt(this.groupNums.Count);
		for (int i = 0; i < this.groupNums.Count; ++i)
			s.marshal(this.groupNums[i]);
		}
		// 248 is field 62 with kind 0, the same tag the other beans here use for pIndex.
		if (this.pIndex != 0)
		s.marshal1(248).marshal(this.pIndex);

			// This 0 byte is the end marker; it makes unmarshal's case 0 return.
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			int iV = 0, iL = 0, iT = 0;
			while (true)
			{
				int iTag = s.unmarshalUInt1();
				iT = iTag & 3;
				switch (iTag >> 2)
				{
				case 0:
					return s;
				case 1 :{
					// Clearing first means a repeated field 1 keeps only its last occurrence. If
					// the kind is not 3, or the sub byte has bits above the low three set, the
					// data is skipped and the list stays empty.
					this.groupIds.Clear();
					if (iT != 3) { s.unmarshalSkipVar(iT);	break; }
					iV = s.unmarshalUInt1();
					if (iV >> 3 != 0) { s.unmarshalSkipVarSub(iV); break; }
					iT = iV & 7;
					iL = s.unmarshalUInt();
					// Preallocation is capped at 65536 while the loop still reads all iL elements.
					// For example, iL = 3 reserves 3 slots, and iL = 100000 reserves 65536 and the
					// list then grows as it fills.
					this.groupIds.Capacity = iL < 65536 ? iL : 65536;
					for (; iL > 0; --iL)
					this.groupIds.Add(s.unmarshalIntKV(iT));
					break;}
				case 2 :{
					this.groupNums.Clear();
					if (iT != 3) { s.unmarshalSkipVar(iT);	break; }
					iV = s.unmarshalUInt1();
					if (iV >> 3 != 0) { s.unmarshalSkipVarSub(iV); break; }
					iT = iV & 7;
					iL = s.unmarshalUInt();
					this.groupNums.Capacity = iL < 65536 ? iL : 65536;
					for (; iL > 0; --iL)
					this.groupNums.Add(s.unmarshalIntKV(iT));
					break;}
				case 62:
					this.pIndex = s.unmarshalInt(iT);
					break;
				default:
					s.unmarshalSkipVar(iT);
					break;
				}
			}
		}
	}
}
