/*
 * Carries a request holding a list of equipment piece ids and converts it to and from an
 * OctetsStream. The list goes out as one field with a two-byte header, a count and the ids. init
 * swaps in a new empty list before decoding, so a stream without the field yields an empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class UseEquipPiece : IBean
	{
		public const int BEAN_TYPE = 1311;
		
		
		public int pIndex = 0;
		public List<int> equipPieceId;
		
		
		/// <summary>
		/// The argument's ints are copied into a new list, and null gives an empty list.
		/// </summary>
		public UseEquipPiece(ICollection<int> equipPieceId)
		{
			this.equipPieceId = new List<int>();
			if (equipPieceId != null)
			{
				this.equipPieceId.AddRange(equipPieceId);
			}
		}
		
		public UseEquipPiece()
		{
			equipPieceId = new List<int>();
		}
		
		
		public void reset()
		{
			equipPieceId.Clear();
		}

		public void assign(ref UseEquipPiece b)
		{
			equipPieceId.Clear();
			if (b.equipPieceId != null)
			{
				equipPieceId.AddRange(b.equipPieceId);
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
			equipPieceId = new List<int>();
		}
		
		public static UseEquipPiece create()
		{
			UseEquipPiece _ = new UseEquipPiece();
			return _;
		}
	
	
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.equipPieceId != null && equipPieceId.Count > 0)
			{
				// Header 1792 (0x0700) carries field 1 with kind 3 in its high byte and element
				// kind 0 in its low byte. An empty list writes nothing.
				s.marshal2(1792).marshalUInt(equipPieceId.Count);
				for (int i = 0; i < equipPieceId.Count; ++i)
				{
					s.marshal(equipPieceId[i]);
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
						equipPieceId.Clear();
						if (t == 3)
						{
							t = s.unmarshalUInt1();
							// Set bits above the low three of the second byte mark a layout this
							// type does not read, so the whole value is skipped.
							if ((t >> 3) == 0)
							{
								t &= 7;
								int n = s.unmarshalUInt();
								equipPieceId.Capacity = n < 65536 ? n : 65536;
								for (; n > 0; --n)
								{
									equipPieceId.Add(s.unmarshalIntKV(t));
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
