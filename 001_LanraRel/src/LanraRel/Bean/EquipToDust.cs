/*
 * Carries a list of integer positions plus pIndex and writes them to an OctetsStream as one
 * container field and back. marshal emits the list only when it is non-null and nonempty, as a
 * header, an element count and each value. unmarshal starts from a new list via init(), reads the
 * container header and sub-type, and then appends that many elements.
 */
using System;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class EquipToDust : IBean
	{
		public const int BEAN_TYPE = 149;
		public int pIndex;

		public List<int> poses;

		/// <summary>
		/// A null collection gives an empty list, so poses is not null after either constructor.
		/// </summary>
		public EquipToDust(ICollection<int> poses)
		{
			this.poses = new List<int>();
			if(poses != null)
			{
				this.poses.AddRange(poses);
			}
		}

		public EquipToDust()
		{
			this.poses = new List<int>();
		}

		public void reset()
		{
			this.poses.Clear();
		}

		/// <summary>
		/// Copies b's elements into this object's own list, so the two lists can be changed apart
		/// afterward. pIndex is not copied.
		/// </summary>
		public void assign(ref EquipToDust b)
		{
			this.poses.Clear();
			if(b.poses != null)
			{
				this.poses.AddRange(b.poses);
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
			return 2048;
		}

		/// <summary>
		/// Gives poses a new list rather than clearing it, so a list reference taken before
		/// unmarshal does not change when the stream is decoded.
		/// </summary>
		public void init()
		{
			this.poses = new List<int>();
		}

		public static EquipToDust create()
		{
			EquipToDust bean = new LanraRel.Bean.EquipToDust();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if(this.poses != null && this.poses.Count > 0)
			{
				// The unmarshal side expects a tag byte for id 1 with kind 3 (1792 = 7 × 256, and
				// 7 >> 2 = 1, 7 & 3 = 3), followed by a sub-type byte. The count is then written,
				// then each element.
				s.marshal2(1792).marshalUInt(this.poses.Count);
				for(int __e = 0; __e < this.poses.Count; __e++)
				{
					s.marshal(this.poses[__e]);
				}
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for(;;)
			{
				int op = s.unmarshalUInt1();
				int type = op & 3;
				switch(op >> 2)
				{
				case 0:
					return s;
				case 1:
					this.poses.Clear();
					// Only kind 3 is read as a list; any other kind under id 1 is skipped, and
					// poses stays empty.
					if(type != 3)
					{
						s.unmarshalSkipVar(type);
					}
					else
					{
						type = s.unmarshalUInt1();
						// A sub-type with bits set above the low three is skipped whole by
						// unmarshalSkipVarSub. The low three bits give the element kind passed to
						// unmarshalIntKV.
						if(type >> 3 != 0)
						{
							s.unmarshalSkipVarSub(type);
						}
						else
						{
							type &= 7;
							int __size = s.unmarshalUInt();
							// Pre-allocation is capped at 65536. A declared count of 100000
							// reserves 65536 slots, and the loop still reads all 100000 elements,
							// growing the list as needed.
							this.poses.Capacity = __size < 65536 ? __size : 65536;
							while(__size > 0)
							{
								__size--;
								this.poses.Add(s.unmarshalIntKV(type));
							}
						}
					}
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
