/*
 * Pairs an int money type with a long amount and encodes both to OctetsStream as tagged fields.
 * Zero values are omitted, and a 0 byte ends the bean. unmarshal reads tags until that byte,
 * skipping field numbers it does not know.
 */
using System;
namespace LanraRel.Bean
{
	public class ChatTokenMoney : IBean
	{
		public const int BEAN_TYPE = 622;  // 0x0000026E
		public int pIndex;
		public int moneyType;
		public long moneyValue;
		public ChatTokenMoney(int moneyType, long moneyValue)
		{
			this.moneyType = moneyType;
			this.moneyValue = moneyValue;
		}
		public ChatTokenMoney()
		{
		}
		public void reset()
		{
			this.moneyType = 0;
			this.moneyValue = 0L;
		}
		public void assign(ref ChatTokenMoney b)
		{
			this.moneyType = b.moneyType;
			this.moneyValue = b.moneyValue;
		}
		public int Type()
		{
			return 622;  // 0x0000026E
		}
		public int reType()
		{
			return 0;
		}
		public int initSize()
		{
			return 64;  // 0x00000040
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
			return 256;  // 0x00000100
		}
		public void init()
		{
		}
		public static ChatTokenMoney create()
		{
			var chatTokenMoney = new ChatTokenMoney();
			return chatTokenMoney;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			// Tags 4 and 8 are fields 1 and 2 with wire type 0; each is written only when
			// non-zero.
			if (this.moneyType != 0)
			{
				s.marshal1(4).marshal(this.moneyType);
			}
			if (this.moneyValue != 0L)
			{
				s.marshal1(8).marshal(this.moneyValue);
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
			for (;;)
			{
				int num = s.unmarshalUInt1();
				int type = num & 3;
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.moneyType = s.unmarshalInt(type);
					break;
				case 2:
					// Read as a long so amounts beyond int range survive the round trip.
					this.moneyValue = s.unmarshalLong(type);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;
				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
