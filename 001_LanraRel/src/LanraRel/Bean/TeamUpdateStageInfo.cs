/*
 * Holds two integer lists, keys and long values, and writes them to an OctetsStream as tagged
 * collection fields, with a trailing 0 header ending the bean. The two lists are encoded and
 * decoded independently, as field 1 and field 2, and the code never compares their lengths. Empty
 * lists are omitted on write. On read, each list is rebuilt from its own count, and a list whose
 * field is absent comes back empty. Unknown field ids are skipped until the 0 header.
 */
using LanraRel.Bean;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class TeamUpdateStageInfo : IBean
	{
		public const int BEAN_TYPE = 871;
		/// <summary>
		/// Written as field 62; reset and assign do not change it.
		/// </summary>
		public int pIndex;
		public List<int> infoKeys;
		public List<long> infoValues;

		/// <summary>
		/// Both collections are copied, so the bean owns its lists; a null argument gives an empty
		/// list.
		/// </summary>
		public TeamUpdateStageInfo(ICollection<int> infoKeys, ICollection<long> infoValues)
		{
			this.infoKeys = new List<int>();
			if (infoKeys != null)
			{
				this.infoKeys.AddRange(infoKeys);
			}
			this.infoValues = new List<long>();
			if (infoValues != null)
			{
				this.infoValues.AddRange(infoValues);
			}
		}
		
		public TeamUpdateStageInfo()
		{
			this.infoKeys = new List<int>();
			this.infoValues = new List<long>();
		}

		public void reset()
		{
			this.infoKeys.Clear();
			this.infoValues.Clear();
		}

		/// <summary>
		/// Clears and refills each own list from b's, so the two beans never share a list; pIndex
		/// is not copied.
		/// </summary>
		public void assign(ref TeamUpdateStageInfo b)
		{
			this.infoKeys.Clear();
			if (b.infoKeys != null)
			{
				this.infoKeys.AddRange(b.infoKeys);
			}
			this.infoValues.Clear();
			if (b.infoValues != null)
			{
				this.infoValues.AddRange(b.infoValues);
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
		
		/// <summary>
		/// Returns 1024, where the single-list beans nearby return 256.
		/// </summary>
		public int maxSize()
		{
			return 0x400;
		}

		public void init()
		{
			this.infoKeys = new List<int>();
			this.infoValues = new List<long>();
		}

		public static TeamUpdateStageInfo create()
		{
			TeamUpdateStageInfo bean = new TeamUpdateStageInfo();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if ((this.infoKeys != null) && (this.infoKeys.Count > 0))
			{
				// 1792 is the header pair 0x07, 0x00: field 1 with kind 3, and element kind 0 for
				// ints.
				os.marshal2(1792).marshalUInt(this.infoKeys.Count);
				for (int i = 0; i < this.infoKeys.Count; ++i)
				{
					os.marshal(this.infoKeys[i]);
				}
			}
			if ((this.infoValues != null) && (this.infoValues.Count > 0))
			{
				// 2816 is 0x0B, 0x00: 0x0B >> 2 = 2 selects infoValues, 0x0B & 3 = 3 is the
				// collection kind, and element kind 0 covers the longs.
				os.marshal2(2816).marshalUInt(this.infoValues.Count);
				for (int i = 0; i < this.infoValues.Count; ++i)
				{
					os.marshal(this.infoValues[i]);
				}
			}
			if (this.pIndex != 0)
			{
				os.marshal1(248).marshal(this.pIndex);
			}
			return os.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream os)
		{
			// Gives both lists fresh instances, so fields missing from the stream decode as empty
			// lists.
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
					this.infoKeys.Clear();
					// Keys sent with a non-collection kind are not parsed: the list stays empty
					// and the value is skipped.
					if (type != 3)
					{
						break;
					}
					type = os.unmarshalUInt1();
					if (type >> 3 != 0)
					{
						os.unmarshalSkipVarSub(type);
					}
					else
					{
						type &= 7;
						int count = os.unmarshalUInt();
						// Preallocation is bounded at 65536 entries against a corrupt count;
						// reading still adds every element the count names.
						this.infoKeys.Capacity = ((count < 0x10000) ? count : 0x10000);
						while (count > 0)
						{
							this.infoKeys.Add(os.unmarshalIntKV(type));
							--count;
						}
					}
					continue;
				case 2:
					this.infoValues.Clear();
					if (type != 3)
					{
						break;
					}
					type = os.unmarshalUInt1();
					// Element kinds with bits above the low three are skipped whole, leaving
					// infoValues empty.
					if (type >> 3 != 0)
					{
						os.unmarshalSkipVarSub(type);
					}
					else
					{
						type &= 7;
						int count = os.unmarshalUInt();
						this.infoValues.Capacity = ((count < 0x10000) ? count : 0x10000);
						while (count > 0)
						{
							// unmarshalLongKV reads each element as a long using the element kind
							// from the sub-byte.
							this.infoValues.Add(os.unmarshalLongKV(type));
							--count;
						}
					}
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
