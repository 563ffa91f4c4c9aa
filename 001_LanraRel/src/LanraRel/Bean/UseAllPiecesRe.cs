/*
 * Carries a reply with a status code, two int lists and a pet version, and converts it to and from
 * an OctetsStream. Scalars use one-byte tags, while each nonempty list uses a two-byte header, a
 * count and its ints; a zero byte closes the object. Before decoding, init gives both lists new
 * empty instances, so a list missing from the stream comes back empty, while absent scalars keep
 * their old values.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class UseAllPiecesRe : IBean
	{
		public const int BEAN_TYPE = 1135;
		
		
		public int pIndex = 0;
		public int ret = 0;
		public List<int> petIds;
		public List<int> petPieces;
		public int petVersion = 0;
		
		
		/// <summary>
		/// Both collections are copied into new lists, and a null argument yields an empty list.
		/// </summary>
		public UseAllPiecesRe(int ret, ICollection<int> petIds, ICollection<int> petPieces, int petVersion)
		{
			this.ret = ret;
			this.petIds = new List<int>();
			if (petIds != null)
			{
				this.petIds.AddRange(petIds);
			}
			this.petPieces = new List<int>();
			if (petPieces != null)
			{
				this.petPieces.AddRange(petPieces);
			}
			this.petVersion = petVersion;
		}
		
		public UseAllPiecesRe()
		{
			petIds = new List<int>();
			petPieces = new List<int>();
		}
		
		
		public void reset()
		{
			ret = 0;
			petIds.Clear();
			petPieces.Clear();
			petVersion = 0;
		}

		/// <summary>
		/// Copies the contents of b's lists into this object's existing lists; a null list in b
		/// leaves the matching list empty.
		/// </summary>
		public void assign(ref UseAllPiecesRe b)
		{
			this.ret = b.ret;
			petIds.Clear();
			if (b.petIds != null)
			{
				petIds.AddRange(b.petIds);
			}
			petPieces.Clear();
			if (b.petPieces != null)
			{
				petPieces.AddRange(b.petPieces);
			}
			this.petVersion = b.petVersion;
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
			return 256;
		}
	
		public void init()
		{
			petIds = new List<int>();
			petPieces = new List<int>();
		}
		
		public static UseAllPiecesRe create()
		{
			UseAllPiecesRe _ = new UseAllPiecesRe();
			return _;
		}
	
	
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if (this.petIds != null && petIds.Count > 0)
			{
				// 2816 is 0x0B00: the high byte 11 gives field 2 with kind 3 and the low byte 0
				// gives the element kind. 3840 below is 0x0F00, which is field 3 in the same form.
				s.marshal2(2816).marshalUInt(petIds.Count);
				for (int i = 0; i < petIds.Count; ++i)
				{
					s.marshal(petIds[i]);
				}
			}
			if (this.petPieces != null && petPieces.Count > 0)
			{
				s.marshal2(3840).marshalUInt(petPieces.Count);
				for (int i = 0; i < petPieces.Count; ++i)
				{
					s.marshal(petPieces[i]);
				}
			}
			if (this.petVersion != 0)
			{
				s.marshal1(40).marshal(petVersion);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int x = s.unmarshalUInt1();
				int t = x & 3;
				switch (x >> 2)
				{
					case 0:
						return s;
					case 1:
						this.ret = s.unmarshalInt(t);
						break;
					case 2:
						petIds.Clear();
						// Only kind 3 carries a list. Any other kind, or a second byte with bits
						// set above the low three, is skipped and leaves petIds empty.
						if (t == 3)
						{
							t = s.unmarshalUInt1();
							if ((t >> 3) == 0)
							{
								t &= 7;
								int n = s.unmarshalUInt();
								petIds.Capacity = n < 65536 ? n : 65536;
								for (; n > 0; --n)
								{
									petIds.Add(s.unmarshalIntKV(t));
								}
							}
							else
							{
								s.unmarshalSkipVarSub(t);
							}
						}
						else
						{
							s.unmarshalSkipVar(t);
						}
						break;
					case 3:
						petPieces.Clear();
						if (t == 3)
						{
							t = s.unmarshalUInt1();
							if ((t >> 3) == 0)
							{
								t &= 7;
								int m = s.unmarshalUInt();
								// The same 65536 cap as for petIds applies: capacity is only a
								// starting size, and the loop still reads all m items.
								petPieces.Capacity = m < 65536 ? m : 65536;
								for (; m > 0; --m)
								{
									petPieces.Add(s.unmarshalIntKV(t));
								}
							}
							else
							{
								s.unmarshalSkipVarSub(t);
							}
						}
						else
						{
							s.unmarshalSkipVar(t);
						}
						break;
					case 10:
						this.petVersion = s.unmarshalInt(t);
						break;
					case 62:
						this.pIndex = s.unmarshalInt(t);
						break;
					default:
						s.unmarshalSkipVar(t);
						break;
				}
			}
		}
	}
}
