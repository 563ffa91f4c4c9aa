/*
 * Holds a list of BagItem beans and pIndex and encodes them in an OctetsStream as tagged fields.
 * The list is field 1 and pIndex is id 62. marshal omits an empty list and a zero pIndex and ends
 * with a 0 byte. unmarshal reads until that byte and skips tags it does not know.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class SyncEquipPieceInfoRe : IBean
	{
		public const int BEAN_TYPE = 1310;
		public int pIndex;
		public List<BagItem> equipPiece;
		public SyncEquipPieceInfoRe(ICollection<BagItem> equipPiece)
		{
			this.equipPiece = new List<BagItem>();
			if (equipPiece != null)
			{
				this.equipPiece.AddRange(equipPiece);
			}
		}
		public SyncEquipPieceInfoRe()
		{
			this.equipPiece = new List<BagItem>();
		}
		public void reset()
		{
			this.equipPiece.Clear();
		}
		/// <summary>
		/// Refills the list from b; pIndex is not copied.
		/// </summary>
		public void assign(ref SyncEquipPieceInfoRe b)
		{
			this.equipPiece.Clear();
			if (b.equipPiece != null)
			{
				this.equipPiece.AddRange(b.equipPiece);
			}
		}
		public int Type()
		{
			return 1310;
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
			// Returns 1024, above the 256 that several other beans here report.
			return 1024;
		}
		public void init()
		{
			this.equipPiece = new List<BagItem>();
		}
		public static SyncEquipPieceInfoRe create()
		{
			return new SyncEquipPieceInfoRe();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.equipPiece != null && this.equipPiece.Count > 0)
			{
				// 1794 = 0x0702: tag 0x07 (field 1, kind 3), then element kind 2, then the count
				// and the items.
				s.marshal2(1794).marshalUInt(this.equipPiece.Count);
				for (int i = 0; i < this.equipPiece.Count; i++)
				{
					s.marshal(this.equipPiece[i]);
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
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				int num3 = num >> 2;
				switch (num3)
				{
				case 0:
					break;
				case 1:
					{
						// Case 1 empties the list first, so a duplicate field replaces it and a
						// field of the wrong kind leaves it empty.
						this.equipPiece.Clear();
						if (num2 != 3)
						{
							s.unmarshalSkipVar(num2);
							continue;
						}
						num2 = s.unmarshalUInt1();
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
							continue;
						}
						num2 &= 7;
						int count = s.unmarshalUInt();
						// No more than 65536 slots are reserved in advance, however large the
						// count is.
						this.equipPiece.Capacity = count < 65536 ? count : 65536;
						for (int i = count; i > 0; i--)
						{
							this.equipPiece.Add(s.unmarshalBeanKV(BagItem.create(), num2));
						}
						continue;
					}
				default:
					// Only 62 outside ids 0 and 1 means pIndex; every other id is skipped.
					if (num3 != 62)
					{
						s.unmarshalSkipVar(num2);
						continue;
					}
					this.pIndex = s.unmarshalInt(num2);
					continue;
				}
				break;
			}
			return s;
		}
	}
}
