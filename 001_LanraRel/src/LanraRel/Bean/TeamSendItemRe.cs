/*
 * Carries a list of wanted positions, send-position, trade-flag and isSelf integers, and encodes
 * them into an OctetsStream as tagged fields. Each header byte holds the field id shifted left two
 * bits, with a two-bit value kind. Zero integers and an empty list are omitted, and a trailing 0
 * header marks the end. The field layout matches TeamSendItem for ids 1 to 3 and 62 and adds
 * isSelf as id 4. The decoder loops over headers, fills matching fields, and skips unknown ids
 * until it reads 0.
 */
using LanraRel.Bean;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class TeamSendItemRe : IBean
	{
		public const int BEAN_TYPE = 878;
		/// <summary>
		/// Encoded as field 62; reset and assign leave it unchanged.
		/// </summary>
		public int pIndex;
		public List<int> wantPos;
		public int sendPos;
		public int tradeOk;
		public int isSelf;

		/// <summary>
		/// The collection is copied element by element, and a null argument leaves an empty list.
		/// </summary>
		public TeamSendItemRe(ICollection<int> wantPos, int sendPos, int tradeOk, int isSelf)
		{
			this.wantPos = new List<int>();
			if (wantPos != null)
			{
				this.wantPos.AddRange(wantPos);
			}
			this.sendPos = sendPos;
			this.tradeOk = tradeOk;
			this.isSelf = isSelf;
		}
		
		public TeamSendItemRe()
		{
			this.wantPos = new List<int>();
		}

		public void reset()
		{
			this.wantPos.Clear();
			this.sendPos = 0;
			this.tradeOk = 0;
			this.isSelf = 0;
		}

		/// <summary>
		/// Fills this bean's own list from b's instead of taking b's list reference; pIndex stays
		/// as it was.
		/// </summary>
		public void assign(ref TeamSendItemRe b)
		{
			this.wantPos.Clear();
			if (b.wantPos != null)
			{
				this.wantPos.AddRange(b.wantPos);
			}
			this.sendPos = b.sendPos;
			this.tradeOk = b.tradeOk;
			this.isSelf = b.isSelf;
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
			return 0x40;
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
			return 0x100;
		}

		public void init()
		{
			this.wantPos = new List<int>();
		}

		public static TeamSendItemRe create()
		{
			TeamSendItemRe bean = new TeamSendItemRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if ((this.wantPos != null) && (this.wantPos.Count > 0))
			{
				// Header bytes 0x07 then 0x00: field 1 with kind 3 for a collection, followed by
				// the element-kind byte 0 for ints, then the count and the elements.
				os.marshal2(1792).marshalUInt(this.wantPos.Count);
				for (int i = 0; i < this.wantPos.Count; ++i)
				{
					os.marshal(this.wantPos[i]);
				}
			}
			if (this.sendPos != 0)
			{
				os.marshal1(8).marshal(this.sendPos);
			}
			if (this.tradeOk != 0)
			{
				os.marshal1(12).marshal(this.tradeOk);
			}
			if (this.isSelf != 0)
			{
				// 16 = id 4 << 2 with kind 0, the slot the reader maps to isSelf.
				os.marshal1(16).marshal(this.isSelf);
			}
			if (this.pIndex != 0)
			{
				os.marshal1(248).marshal(this.pIndex);
			}
			// The closing 0 header tells unmarshal to stop and return.
			return os.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream os)
		{
			// Starts from a fresh list so decoded positions do not append to old ones.
			this.init();
		    int type;
		    while (true)
			{
				int header = os.unmarshalUInt1();
				type = (header & 3);
				switch (header >> 2)
				{
				case 0:
					return os;
				case 1:
					this.wantPos.Clear();
					// A list field sent with a non-collection kind leaves the list empty, and its
					// value is skipped below the switch.
					if (type != 3)
					{
						break;
					}
					type = os.unmarshalUInt1();
					// Element-kind bytes of 8 or more are skipped as a unit and yield an empty
					// list.
					if (type >> 3 != 0)
					{
						os.unmarshalSkipVarSub(type);
					}
					else
					{
						type &= 7;
						int count = os.unmarshalUInt();
						// Caps the capacity request at 65536 so a corrupt count cannot force a
						// huge allocation; the list still grows beyond that if more elements
						// arrive.
						this.wantPos.Capacity = ((count < 0x10000) ? count : 0x10000);
						while (count > 0)
						{
							this.wantPos.Add(os.unmarshalIntKV(type));
							--count;
						}
					}
					continue;
				case 2:
					this.sendPos = os.unmarshalInt(type);
					continue;
				case 3:
					this.tradeOk = os.unmarshalInt(type);
					continue;
				case 4:
					this.isSelf = os.unmarshalInt(type);
					continue;
				case 62:
					this.pIndex = os.unmarshalInt(type);
					continue;
				}
				os.unmarshalSkipVar(type);
			}
		}
	}
}
