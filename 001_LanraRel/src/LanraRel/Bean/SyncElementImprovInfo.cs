/*
 * Holds a list of ElementImprovInfo beans plus pIndex and converts them to and from an
 * OctetsStream as tagged fields. Each tag byte keeps a field id in its upper bits and an encoding
 * kind in its low two bits. marshal writes only a non-empty list or a non-zero pIndex and then a
 * closing 0 byte. unmarshal reads tags until it meets that 0 and skips any id it does not
 * recognise.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class SyncElementImprovInfo : IBean
	{
		public const int BEAN_TYPE = 122100;
		public int pIndex;
		public List<ElementImprovInfo> equipImprovPointInfos;
		/// <summary>
		/// Copies the items into a list this object owns; a null collection gives an empty list,
		/// never a null one.
		/// </summary>
		public SyncElementImprovInfo(ICollection<ElementImprovInfo> equipImprovPointInfos)
		{
			this.equipImprovPointInfos = new List<ElementImprovInfo>();
			if (equipImprovPointInfos != null)
			{
				this.equipImprovPointInfos.AddRange(equipImprovPointInfos);
			}
		}
		public SyncElementImprovInfo()
		{
			this.equipImprovPointInfos = new List<ElementImprovInfo>();
		}
		public void reset()
		{
			this.equipImprovPointInfos.Clear();
		}
		/// <summary>
		/// Replaces the list contents with b's items; pIndex is not copied.
		/// </summary>
		public void assign(ref SyncElementImprovInfo b)
		{
			this.equipImprovPointInfos.Clear();
			if (b.equipImprovPointInfos != null)
			{
				this.equipImprovPointInfos.AddRange(b.equipImprovPointInfos);
			}
		}
		public int Type()
		{
			return 122100;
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
			this.equipImprovPointInfos = new List<ElementImprovInfo>();
		}
		public static SyncElementImprovInfo create()
		{
			return new SyncElementImprovInfo();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.equipImprovPointInfos != null && this.equipImprovPointInfos.Count > 0)
			{
				// 1794 is 0x0702; read high byte first, 0x07 is field 1 with kind 3 and 0x02 is
				// the element kind that case 1 of unmarshal checks. The count and then each
				// element follow.
				s.marshal2(1794).marshalUInt(this.equipImprovPointInfos.Count);
				for (int i = 0; i < this.equipImprovPointInfos.Count; i++)
				{
					s.marshal(this.equipImprovPointInfos[i]);
				}
			}
			if (this.pIndex != 0)
			{
				// 248 is id 62 shifted left by two with kind 0, which is the id the default branch
				// of unmarshal maps to pIndex.
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init only swaps in a new list, so pIndex keeps its earlier value if its tag is
			// absent.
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
						// Clearing first means a repeated field 1 replaces the list instead of
						// adding to it, and field 1 in any other kind leaves the list empty.
						this.equipImprovPointInfos.Clear();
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
						// Preallocation is capped at 65536 so a large count from the stream cannot
						// reserve that much memory up front; the loop still reads count elements.
						this.equipImprovPointInfos.Capacity = count < 65536 ? count : 65536;
						for (int i = count; i > 0; i--)
						{
							this.equipImprovPointInfos.Add(s.unmarshalBeanKV(ElementImprovInfo.create(), num2));
						}
						continue;
					}
				default:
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
