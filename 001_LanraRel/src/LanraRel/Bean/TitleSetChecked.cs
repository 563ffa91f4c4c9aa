/*
 * Holds a list of title ids and writes it to an OctetsStream as one collection field followed by a
 * 0 header, omitting the list when it is empty. The header pair 1792 is read back as 0x07, 0x00,
 * which is field 1 with kind 3 and element kind 0. unmarshal rebuilds the list from its count and
 * skips unknown ids.
 */
using LanraRel.Bean;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class TitleSetChecked : IBean
	{
		public const int BEAN_TYPE = 3103;
		/// <summary>
		/// Encoded as field 62; reset and assign do not change it.
		/// </summary>
		public int pIndex;
		public List<int> titlesId;

		/// <summary>
		/// Copies the ids into a new list, so the caller's collection is not shared; null yields an
		/// empty list.
		/// </summary>
		public TitleSetChecked(ICollection<int> titlesId)
		{
			this.titlesId = new List<int>();
			if (titlesId != null)
			{
				this.titlesId.AddRange(titlesId);
			}
		}
		
		public TitleSetChecked()
		{
			this.titlesId = new List<int>();
		}

		public void reset()
		{
			this.titlesId.Clear();
		}

		/// <summary>
		/// Refills this bean's own list from b's instead of sharing it; pIndex is not copied.
		/// </summary>
		public void assign(ref TitleSetChecked b)
		{
			this.titlesId.Clear();
			if (b.titlesId != null)
			{
				this.titlesId.AddRange(b.titlesId);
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
		
		public int maxSize()
		{
			return 0x100;
		}

		public void init()
		{
			this.titlesId = new List<int>();
		}

		public static TitleSetChecked create()
		{
			TitleSetChecked bean = new TitleSetChecked();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if ((this.titlesId != null) && (this.titlesId.Count > 0))
			{
				os.marshal2(1792).marshalUInt(this.titlesId.Count);
				for (int i = 0; i < this.titlesId.Count; ++i)
				{
					os.marshal(this.titlesId[i]);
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
			// A fresh list means ids absent from the stream decode as an empty list.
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
					this.titlesId.Clear();
					// If field 1 arrives with a non-collection kind, the list stays empty and the
					// value is skipped.
					if (type != 3)
					{
						break;
					}
					type = os.unmarshalUInt1();
					// Element kinds of 8 or more are skipped as a whole value, and titlesId stays
					// empty.
					if (type >> 3 != 0)
					{
						os.unmarshalSkipVarSub(type);
					}
					else
					{
						type &= 7;
						int count = os.unmarshalUInt();
						// Preallocation is capped at 65536 against a bad count, but every counted
						// id is still read and added.
						this.titlesId.Capacity = ((count < 0x10000) ? count : 0x10000);
						while (count > 0)
						{
							this.titlesId.Add(os.unmarshalIntKV(type));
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
