/*
 * Holds a list of string ids, a list of int award ids and pIndex, and converts them to and from an
 * OctetsStream as tagged fields 1, 2 and 62. marshal writes only non-empty lists and a non-zero
 * pIndex, then a closing 0 byte. unmarshal recreates both lists, then reads tags until that 0,
 * skipping ids it does not know. Each list field is read back with the element kind carried in its
 * sub-byte.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class SyncInviteFriendInfo : IBean
	{
		public const int BEAN_TYPE = 3000;
		public int pIndex;
		public List<string> friendIds;
		public List<int> getAwards;
		/// <summary>
		/// Both lists are new and owned by this object; a null argument leaves its list empty.
		/// </summary>
		public SyncInviteFriendInfo(ICollection<string> friendIds, ICollection<int> getAwards)
		{
			this.friendIds = new List<string>();
			if (friendIds != null)
			{
				this.friendIds.AddRange(friendIds);
			}
			this.getAwards = new List<int>();
			if (getAwards != null)
			{
				this.getAwards.AddRange(getAwards);
			}
		}
		public SyncInviteFriendInfo()
		{
			this.friendIds = new List<string>();
			this.getAwards = new List<int>();
		}
		public void reset()
		{
			this.friendIds.Clear();
			this.getAwards.Clear();
		}
		/// <summary>
		/// Refills both lists from b without sharing them; pIndex is not copied.
		/// </summary>
		public void assign(ref SyncInviteFriendInfo b)
		{
			this.friendIds.Clear();
			if (b.friendIds != null)
			{
				this.friendIds.AddRange(b.friendIds);
			}
			this.getAwards.Clear();
			if (b.getAwards != null)
			{
				this.getAwards.AddRange(b.getAwards);
			}
		}
		public int Type()
		{
			return 3000;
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
			this.friendIds = new List<string>();
			this.getAwards = new List<int>();
		}
		public static SyncInviteFriendInfo create()
		{
			return new SyncInviteFriendInfo();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.friendIds != null && this.friendIds.Count > 0)
			{
				// 1793 is 0x0701; read high byte first, that is tag 0x07 (field 1, kind 3)
				// followed by element kind 1, which is then passed to unmarshalStringKV.
				s.marshal2(1793).marshalUInt(this.friendIds.Count);
				for (int i = 0; i < this.friendIds.Count; i++)
				{
					s.marshal(this.friendIds[i]);
				}
			}
			if (this.getAwards != null && this.getAwards.Count > 0)
			{
				// 2816 is 0x0B00, and 0x0B = 11 = 2*4+3, which is field 2 with kind 3 and element
				// kind 0 for the ints.
				s.marshal2(2816).marshalUInt(this.getAwards.Count);
				for (int j = 0; j < this.getAwards.Count; j++)
				{
					s.marshal(this.getAwards[j]);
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
						// Clearing first means a repeated field 1 replaces the earlier ids and a
						// field 1 of the wrong kind leaves the list empty.
						this.friendIds.Clear();
						if (num2 != 3)
						{
							s.unmarshalSkipVar(num2);
							continue;
						}
						num2 = s.unmarshalUInt1();
						// A sub-byte with bits above the low three is skipped as a whole, so the
						// list stays empty.
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
							continue;
						}
						num2 &= 7;
						int count = s.unmarshalUInt();
						// Reserves at most 65536 slots, but the loop still reads every entry the
						// count announces.
						this.friendIds.Capacity = count < 65536 ? count : 65536;
						for (int i = count; i > 0; i--)
						{
							this.friendIds.Add(s.unmarshalStringKV(num2));
						}
						continue;
					}
				case 2:
					{
						// Handled like field 1, but each element is read as an int with
						// unmarshalIntKV.
						this.getAwards.Clear();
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
						this.getAwards.Capacity = count < 65536 ? count : 65536;
						for (int j = count; j > 0; j--)
						{
							this.getAwards.Add(s.unmarshalIntKV(num2));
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
