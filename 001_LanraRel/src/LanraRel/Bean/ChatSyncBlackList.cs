/*
 * Holds a list of long ids and encodes it as a single list field in the tagged OctetsStream
 * format. The constructor and assign copy elements into this bean's own list. An empty or null
 * list is not written. unmarshal starts from a fresh list and rebuilds it from the stream.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class ChatSyncBlackList : IBean
	{
		public const int BEAN_TYPE = 630;  // 0x00000276
		public int pIndex;
		public List<long> rids;
		public ChatSyncBlackList(ICollection<long> rids)
		{
			this.rids = new List<long>();
			if (rids != null)
			{
				this.rids.AddRange(rids);
			}
		}
		public ChatSyncBlackList()
		{
			this.rids = new List<long>();
		}
		public void reset()
		{
			this.rids.Clear();
		}
		public void assign(ref ChatSyncBlackList b)
		{
			this.rids.Clear();
			if (b.rids != null)
			{
				this.rids.AddRange(b.rids);
			}
		}
		public int Type()
		{
			return 630;  // 0x00000276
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
			this.rids = new List<long>();
		}
		public static ChatSyncBlackList create()
		{
			var chatSyncBlackList = new ChatSyncBlackList();
			return chatSyncBlackList;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.rids != null && this.rids.Count > 0)
			{
				// 1792 is 0x0700: 0x07 is field 1 with wire type 3, and 0x00 is the sub-byte
				// giving element type 0; then the count and each long are written.
				s.marshal2(1792).marshalUInt(this.rids.Count);
				for (int i = 0; i < this.rids.Count; i++)
				{
					s.marshal(this.rids[i]);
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
			for (;;)
			{
				int num = s.unmarshalUInt1();
				int type = num & 3;
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
				{
					// Clearing first means a second occurrence of field 1 replaces the earlier
					// entries.
					this.rids.Clear();
					if (type != 3)
					{
						s.unmarshalSkipVar(type);
						break;
					}
					num = s.unmarshalUInt1();
					// A sub-byte with bits above the low three set is not a list this code reads,
					// so the value is skipped and the list stays empty.
					if (num >> 3 != 0)
					{
						s.unmarshalSkipVarSub(num);
						break;
					}
					type = (num & 7);
					int num2 = s.unmarshalUInt();
					// The capacity is capped at 65536 so a large count cannot reserve a huge list
					// up front; the loop still reads every counted entry.
					this.rids.Capacity = ((num2 >= 65536) ? 65536 : num2);
					while (num2 > 0)
					{
						this.rids.Add(s.unmarshalLongKV(type));
						num2--;
					}
					break;
				}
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
