/*
 * Holds three integer lists, petGroup0 to petGroup2, plus pIndex, and turns them into and back
 * from an OctetsStream. marshal writes only fields that are non-empty or non-zero. Each goes
 * behind a tag whose upper six bits give the field number and whose lower two bits give a wire
 * kind, and a zero tag closes the bean. unmarshal rebuilds the lists through init and reads tags
 * until that zero, skipping any it does not know. The constructors and assign copy element values
 * into lists this object owns.
 */
namespace LanraRel.Bean
{
	public class CSAttackBasicInfo : IBean
	{
		public const int BEAN_TYPE = 2147296294;
		public int Type() { return BEAN_TYPE; }
		public int reType() { return 0; }

		/// <summary>
		/// pIndex is written under field 62, and reset, init and assign all leave it untouched.
		/// </summary>
		public int pIndex;
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		
		public System.Collections.Generic.List<int> petGroup0;
		
		public System.Collections.Generic.List<int> petGroup1;
		
		public System.Collections.Generic.List<int> petGroup2;
		
		public CSAttackBasicInfo(System.Collections.Generic.ICollection<int> petGroup0, System.Collections.Generic.ICollection<int> petGroup1, System.Collections.Generic.ICollection<int> petGroup2)
		{
			this.petGroup0 = new System.Collections.Generic.List<int>();
			// A null collection leaves the matching list empty instead of failing.
			if (null != petGroup0) this.petGroup0.AddRange(petGroup0);
			this.petGroup1 = new System.Collections.Generic.List<int>();
			if (null != petGroup1) this.petGroup1.AddRange(petGroup1);
			this.petGroup2 = new System.Collections.Generic.List<int>();
			if (null != petGroup2) this.petGroup2.AddRange(petGroup2);
		}

		public CSAttackBasicInfo()
		{
			petGroup0 = new System.Collections.Generic.List<int>();
			petGroup1 = new System.Collections.Generic.List<int>();
			petGroup2 = new System.Collections.Generic.List<int>();
		}

		public void reset()
		{
			petGroup0.Clear();
			petGroup1.Clear();
			petGroup2.Clear();
		}
		
		public void assign(ref CSAttackBasicInfo b)
		{
			petGroup0.Clear();
			if (null != b.petGroup0) petGroup0.AddRange(b.petGroup0);
			petGroup1.Clear();
			if (null != b.petGroup1) petGroup1.AddRange(b.petGroup1);
			petGroup2.Clear();
			if (null != b.petGroup2) petGroup2.AddRange(b.petGroup2);
		}
		
		public int initSize() { return 64; }
		public int maxSize() { return 1024; }
		
		public void init()
		{
			petGroup0 = new System.Collections.Generic.List<int>();
			petGroup1 = new System.Collections.Generic.List<int>();
			petGroup2 = new System.Collections.Generic.List<int>();
		}

		public static CSAttackBasicInfo create()
		{
			var o = new CSAttackBasicInfo();
			
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
		    if (null != petGroup0 && petGroup0.Count > 0)
			{
				// 1792 reads as byte 7 (field 1, wire kind 3 for a container) followed by byte 0,
				// the element kind for plain integers, and then the count. 2816 and 3840 differ
				// only in the field number, 2 and 3.
				s.marshal2(1792).marshalUInt(petGroup0.Count);
				for (int i = 0; i < petGroup0.Count; i++)
					s.marshal(petGroup0[i]);
			}
			if (null != petGroup1 && petGroup1.Count > 0)
			{
				s.marshal2(2816).marshalUInt(petGroup1.Count);
				for (int i = 0; i < petGroup1.Count; i++)
					s.marshal(petGroup1[i]);
			}
			if (null != petGroup2 && petGroup2.Count > 0)
			{
				s.marshal2(3840).marshalUInt(petGroup2.Count);
				for (int i = 0; i < petGroup2.Count; i++)
					s.marshal(petGroup2[i]);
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
				// The low two bits of the tag are the wire kind and the remaining bits are the
				// field number.
				int t = s.unmarshalUInt1();
				int u = t & 3;
				switch (t >> 2)
				{
					case 0: 
					{ 
				return s; }
					case 1: 
					{ 
					petGroup0.Clear();
					// If field 1 is not a container it is skipped, and petGroup0 stays empty.
					if (3 != u)
					{
						s.unmarshalSkipVar(u);
						break;
					}
					u = s.unmarshalUInt1();
					// A sub-byte with any bit set above the low three marks some container other
					// than a plain list, and the whole value is skipped.
					if (0 != u>>3)
					{
						s.unmarshalSkipVarSub(u);
						break;
					}
					u &= 7;
					var n = s.unmarshalUInt();
					// However large the count, at most 65536 slots are reserved up front; the loop
					// still reads all n values and the list grows as needed.
					petGroup0.Capacity = n < 65536 ? n : 65536;
					for (; n>0; --n)
						petGroup0.Add(s.unmarshalIntKV(u));
					break;
					}
					case 2: 
					{ 
					petGroup1.Clear();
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
					petGroup1.Capacity = n < 65536 ? n : 65536;
					for (; n>0; --n)
						petGroup1.Add(s.unmarshalIntKV(u));
					break;
					}
					case 3: 
					{ 
					petGroup2.Clear();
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
					petGroup2.Capacity = n < 65536 ? n : 65536;
					for (; n>0; --n)
						petGroup2.Add(s.unmarshalIntKV(u));
					break;
					}
				case 62: 
				{ 
				pIndex = s.unmarshalInt(u); break; }
				default:
				{
				// Unknown fields are skipped by wire kind, so a stream carrying extra fields still
				// decodes.
				s.unmarshalSkipVar(u); break; }
				}
			}
		}
	}
}
