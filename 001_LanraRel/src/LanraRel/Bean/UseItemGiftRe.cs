/*
 * Holds a gift id, a list of Award objects and pIndex, and writes them as tagged fields on an
 * OctetsStream ending with a zero tag. Fields that are zero or empty are left out when writing.
 * When reading, unknown field ids are skipped and the award list is rebuilt from a new instance.
 */
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class UseItemGiftRe : IBean
	{
		public const int BEAN_TYPE = 73;
		public int pIndex;
		public int giftId;
		public List<Award> awards;
		public UseItemGiftRe(int giftId, ICollection<Award> awards)
		{
			this.giftId = giftId;
			this.awards = new List<Award>();
			if (awards != null)
			{
				this.awards.AddRange(awards);
			}
		}
		public UseItemGiftRe()
		{
			this.awards = new List<Award>();
		}
		public void reset()
		{
			this.giftId = 0;
			this.awards.Clear();
		}
		public void assign(ref UseItemGiftRe b)
		{
			this.giftId = b.giftId;
			this.awards.Clear();
			if (b.awards != null)
			{
				this.awards.AddRange(b.awards);
			}
		}
		public int Type()
		{
			return 73;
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
			return 512;
		}
		public void init()
		{
			this.awards = new List<Award>();
		}
		public static UseItemGiftRe create()
		{
			UseItemGiftRe result = new UseItemGiftRe();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.giftId != 0)
			{
				s.marshal1(4).marshal(this.giftId);
			}
			if (this.awards != null && this.awards.Count > 0)
			{
				// 3842 is 0x0F02: tag 0x0F is field 3 with kind 3 (a list), then element-kind byte
				// 2. The count and each award follow.
				s.marshal2(3842).marshalUInt(this.awards.Count);
				for (int i = 0; i < this.awards.Count; i++)
				{
					s.marshal(this.awards[i]);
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
				int size = num & 3;
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.giftId = s.unmarshalInt(size);
					break;
				case 3:
					// Clearing first means a repeated field 3 replaces earlier awards rather than
					// adding to them.
					this.awards.Clear();
					if (size != 3)
					{
						s.unmarshalSkipVar(size);
					}
					else
					{
						size = s.unmarshalUInt1();
						// A second byte with bits set above the low three is not a plain list
						// header, so the whole value is skipped.
						if (size >> 3 != 0)
						{
							s.unmarshalSkipVarSub(size);
						}
						else
						{
							size &= 7;
							int num2 = s.unmarshalUInt();
							// Capacity is capped at 65536 so a large count cannot force a huge
							// allocation up front. A count of 100000 still reads 100000 awards;
							// the list just grows past the cap.
							this.awards.Capacity = ((num2 < 65536) ? num2 : 65536);
							while (num2 > 0)
							{
								this.awards.Add((Award)((object)s.unmarshalBeanKV(Award.create(), size)));
								num2--;
							}
						}
					}
					break;
				case 62:
					this.pIndex = s.unmarshalInt(size);
					break;
				default:
					s.unmarshalSkipVar(size);
					break;
				}
			}
		}
	}
}
