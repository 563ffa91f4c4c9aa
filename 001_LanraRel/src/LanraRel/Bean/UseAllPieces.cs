/*
 * Carries a request holding a list of ints, allPoses, and converts it to and from an OctetsStream.
 * The list is written as one field holding a count and the ints, and unmarshal rebuilds it. init
 * replaces the list before decoding, so a stream without the list field decodes as an empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class UseAllPieces : IBean
	{
		public const int BEAN_TYPE = 1134;
		
		
		public int pIndex = 0;
		public List<int> allPoses;
		
		
		/// <summary>
		/// Copies the given collection into a new list; a null argument gives an empty list.
		/// </summary>
		public UseAllPieces(ICollection<int> allPoses)
		{
			this.allPoses = new List<int>();
			if (allPoses != null)
			{
				this.allPoses.AddRange(allPoses);
			}
		}
		
		public UseAllPieces()
		{
			allPoses = new List<int>();
		}
		
		
		public void reset()
		{
			allPoses.Clear();
		}

		public void assign(ref UseAllPieces b)
		{
			allPoses.Clear();
			if (b.allPoses != null)
			{
				allPoses.AddRange(b.allPoses);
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
			return 256;
		}
	
		public void init()
		{
			allPoses = new List<int>();
		}
		
		public static UseAllPieces create()
		{
			UseAllPieces _ = new UseAllPieces();
			return _;
		}
	
	
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.allPoses != null && allPoses.Count > 0)
			{
				// 1792 is 0x0700. Its high byte 7 is field 1 with kind 3 (7 >> 2 and 7 & 3), and
				// its low byte 0 is the element kind that unmarshal reads as t & 7.
				s.marshal2(1792).marshalUInt(allPoses.Count);
				for (int i = 0; i < allPoses.Count; ++i)
				{
					s.marshal(allPoses[i]);
				}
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
						allPoses.Clear();
						if (t == 3)
						{
							t = s.unmarshalUInt1();
							if ((t >> 3) == 0)
							{
								t &= 7;
								int n = s.unmarshalUInt();
								// Preallocation is capped at 65536. For example, a count of 100000
								// starts at capacity 65536, and the list grows while the loop
								// still reads all 100000 items.
								allPoses.Capacity = n < 65536 ? n : 65536;
								for (; n > 0; --n)
								{
									allPoses.Add(s.unmarshalIntKV(t));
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
