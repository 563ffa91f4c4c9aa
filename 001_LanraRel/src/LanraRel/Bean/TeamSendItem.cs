/*
 * Holds a list of wanted positions plus send-position and trade-flag integers, and converts them
 * to and from an OctetsStream as tagged fields. Each field starts with a header byte: the field id
 * shifted left two bits, with a two-bit value kind in the low bits. Zero integers and empty lists
 * are left out, and a 0 header ends the bean. unmarshal loops over headers until it reads that 0
 * and skips ids it does not handle, so extra fields are passed over rather than rejected.
 */
using LanraRel.Bean;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class TeamSendItem : IBean
	{
		public const int BEAN_TYPE = 877;
		/// <summary>
		/// Written as field 62 like the other fields, but reset and assign never touch it.
		/// </summary>
		public int pIndex;
		public List<int> wantPos;
		public int sendPos;
		public int tradeOk;

		/// <summary>
		/// Copies the given collection, so later changes to the caller's collection do not reach
		/// this bean; a null collection gives an empty list.
		/// </summary>
		public TeamSendItem(ICollection<int> wantPos, int sendPos, int tradeOk)
		{
			this.wantPos = new List<int>();
			if (wantPos != null)
			{
				this.wantPos.AddRange(wantPos);
			}
			this.sendPos = sendPos;
			this.tradeOk = tradeOk;
		}
		
		public TeamSendItem()
		{
			this.wantPos = new List<int>();
		}

		public void reset()
		{
			this.wantPos.Clear();
			this.sendPos = 0;
			this.tradeOk = 0;
		}

		/// <summary>
		/// Copies b's list contents into this bean's own list instead of sharing b's list; pIndex
		/// is not copied.
		/// </summary>
		public void assign(ref TeamSendItem b)
		{
			this.wantPos.Clear();
			if (b.wantPos != null)
			{
				this.wantPos.AddRange(b.wantPos);
			}
			this.sendPos = b.sendPos;
			this.tradeOk = b.tradeOk;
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

		public static TeamSendItem create()
		{
			TeamSendItem bean = new TeamSendItem();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			// 1792 is read back as the bytes 0x07 and 0x00: 0x07 is field 1 with kind 3
			// (collection), and 0x00 is the element-kind byte the reader checks. The count and
			// then each int follow.
			if ((this.wantPos != null) && (this.wantPos.Count > 0))
			{
				os.marshal2(1792).marshalUInt(this.wantPos.Count);
				for (int i = 0; i < this.wantPos.Count; ++i)
				{
					os.marshal(this.wantPos[i]);
				}
			}
			if (this.sendPos != 0)
			{
				// 8 is field 2 with kind 0, and 12 is field 3 with kind 0; 248 is field 62 with
				// kind 0.
				os.marshal1(8).marshal(this.sendPos);
			}
			if (this.tradeOk != 0)
			{
				os.marshal1(12).marshal(this.tradeOk);
			}
			if (this.pIndex != 0)
			{
				os.marshal1(248).marshal(this.pIndex);
			}
			// A 0 header byte is field id 0, which unmarshal treats as the end of this bean.
			return os.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream os)
		{
			// Replaces the list with a fresh one, so decoded elements never join earlier contents.
			this.init();
		    int type;
		    while (true)
			{
				int header = os.unmarshalUInt1();
				// Example: header 12 gives kind 12 & 3 = 0 and id 12 >> 2 = 3, which selects
				// tradeOk.
				type = (header & 3);
				switch (header >> 2)
				{
				case 0:
					return os;
				case 1:
					this.wantPos.Clear();
					// If this list field arrives with a kind other than 3, the list stays empty
					// and the break sends the value to unmarshalSkipVar.
					if (type != 3)
					{
						break;
					}
					type = os.unmarshalUInt1();
					// An element-kind byte with any bit above the low three set is not read as a
					// plain list; the whole value is skipped and the list stays empty.
					if (type >> 3 != 0)
					{
						os.unmarshalSkipVarSub(type);
					}
					else
					{
						type &= 7;
						int count = os.unmarshalUInt();
						// The preallocation is capped at 65536 entries so a large count read from
						// the stream cannot reserve a huge buffer up front; the list still grows
						// past the cap while reading.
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
				case 62:
					this.pIndex = os.unmarshalInt(type);
					continue;
				}
				os.unmarshalSkipVar(type);
			}
		}
	}
}
