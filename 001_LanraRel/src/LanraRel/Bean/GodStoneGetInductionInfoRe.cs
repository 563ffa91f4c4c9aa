/*
 * Holds two integer lists, godStoneIds and inductedNums, and a storedNum value, plus pIndex. They
 * are serialized as tagged fields 1, 2, 3 and 62 followed by a zero end byte. Each non-empty list
 * is written as a two-byte header, an element count and the elements. The reader checks the
 * header's kinds, then reads the count and that many integers with unmarshalIntKV. The two lists
 * are encoded independently, so their lengths may differ on the wire.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class GodStoneGetInductionInfoRe : IBean
	{
		public const int BEAN_TYPE = 832;

		public int pIndex;

		public List<int> godStoneIds;

		public List<int> inductedNums;

		public int storedNum;

		public GodStoneGetInductionInfoRe(ICollection<int> godStoneIds, ICollection<int> inductedNums, int storedNum)
		{
			// Both collections are copied; a null argument yields an empty list rather than a null
			// field.
			this.godStoneIds = new List<int>();
			if (godStoneIds != null)
				this.godStoneIds.AddRange(godStoneIds);

			this.inductedNums = new List<int>();
			if (inductedNums != null)
				this.inductedNums.AddRange(inductedNums);

			this.storedNum = storedNum;
		}

		public GodStoneGetInductionInfoRe()
		{
			godStoneIds = new List<int>();
			inductedNums = new List<int>();
		}

		public void reset()
		{
			godStoneIds.Clear();
			inductedNums.Clear();
			storedNum = 0;
		}

		public void assign(ref GodStoneGetInductionInfoRe b)
		{
			// assign copies elements rather than list references, and leaves pIndex alone.
			godStoneIds.Clear();
			if (b.godStoneIds != null)
				godStoneIds.AddRange(b.godStoneIds);
			inductedNums.Clear();
			if (b.inductedNums != null)
				inductedNums.AddRange(b.inductedNums);
			storedNum = b.storedNum;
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
			return pIndex;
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
			godStoneIds = new List<int>();
			inductedNums = new List<int>();
		}

		public static GodStoneGetInductionInfoRe create()
		{
			GodStoneGetInductionInfoRe r = new GodStoneGetInductionInfoRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (godStoneIds != null && godStoneIds.Count > 0)
			{
				// 1792 is 0x0700: 0x07 is field 1 (0x07 >> 2) with kind 3, and the second byte
				// 0x00 is the element kind handed to unmarshalIntKV after masking with 7.
				s.marshal2(1792).marshalUInt(godStoneIds.Count);
				for (int i = 0; i < godStoneIds.Count; i++)
				{
					s.marshal(godStoneIds[i]);
				}
			}

			if (inductedNums != null && inductedNums.Count > 0)
			{
				// 2816 is 0x0B00: field 2 with kind 3 and element kind 0, the same layout as the
				// ids list one field later.
				s.marshal2(2816).marshalUInt(inductedNums.Count);
				for (int i = 0; i < inductedNums.Count; i++)
				{
					s.marshal(inductedNums[i]);
				}
			}

			if (storedNum != 0)
			{
				s.marshal1(12).marshal(storedNum);
			}

			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int temp = s.unmarshalUInt1();
				int _t_ = temp & 3;
				switch (temp >> 2)
				{
					case 0:
						return s;
					case 1:
					{
						int _c_;
						godStoneIds.Clear();
						// Field 1 must carry kind 3; otherwise its value is skipped and
						// godStoneIds stays empty.
						if (_t_ != 3) {
							s.unmarshalSkipVar(_t_);
							break;
						}
						_t_ = s.unmarshalUInt1();
						if (_t_ >> 3 != 0) {
							s.unmarshalSkipVarSub(_t_);
							break;
						}
						_t_ &= 7;
						// The loop reads the full declared count, while preallocation stops at
						// 65536 entries.
						_c_ = s.unmarshalUInt(); godStoneIds.Capacity = _c_ < 65536 ? _c_ : 65536;
						for (; _c_ > 0; --_c_) godStoneIds.Add(s.unmarshalIntKV(_t_));
						break;
					}
					case 2:
					{
						int _c_;
						inductedNums.Clear();
						if (_t_ != 3) {
							s.unmarshalSkipVar(_t_);
							break;
						}
						_t_ = s.unmarshalUInt1();
						if (_t_ >> 3 != 0) {
							s.unmarshalSkipVarSub(_t_);
							break;
						}
						_t_ &= 7;
						_c_ = s.unmarshalUInt(); inductedNums.Capacity = _c_ < 65536 ? _c_ : 65536;
						for (; _c_ > 0; --_c_) inductedNums.Add(s.unmarshalIntKV(_t_));
						break;
					}
					case 3:
					{
						storedNum = s.unmarshalInt(_t_);
						break;
					}
					case 62:
					{
						pIndex = s.unmarshalInt(_t_);
						break;
					}
					default:
					{
						s.unmarshalSkipVar(_t_);
						break;
					}
				}
			}
		}
	}
}
