/*
 * Holds a list of gem ids and a count, and converts them to and from an OctetsStream as tagged
 * fields. A non-empty list is field 1, count is field 2 and pIndex is field 62, followed by a 0
 * terminator. unmarshal reads back the int elements with unmarshalIntKV and skips ids it does not
 * know.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GemRecipe : IBean
	{
		public const int BEAN_TYPE = 121202; // 0x1D972

		public int pIndex;
		public List<int> gemIds;
		public int count;

		public GemRecipe(ICollection<int> _gemIds_, int _count_)
		{
			// Copies the ids into a new list; null leaves it empty.
			this.gemIds = new List<int>();
			if (_gemIds_ != null)
				this.gemIds.AddRange(_gemIds_);
			this.count = _count_;
		}

		public GemRecipe()
		{
			this.gemIds = new List<int>();
		}

		public void reset()
		{
			gemIds.Clear();
			count = (0);
		}

		public void assign(ref GemRecipe _b_)
		{
			// The ints are copied by value, so the two lists are independent afterwards; pIndex is
			// not copied.
			this.gemIds.Clear();
			if (_b_.gemIds != null)
				this.gemIds.AddRange(_b_.gemIds);
			this.count = _b_.count;
		}

		public int Type()
		{
			return GemRecipe.BEAN_TYPE;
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
			return pIndex;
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
			gemIds = new List<int>();
			
		}
		public static LanraRel.Bean.GemRecipe create()
		{
			LanraRel.Bean.GemRecipe c_ = new GemRecipe();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (this.gemIds != null && this.gemIds.Count > 0)
			{
				// 1792 is 0x0700: field 1 with list wire type 3, then sub-byte 0, the element wire
				// type for ints.
				_os_.marshal2(1792).marshalUInt(this.gemIds.Count);
				for (int i_ = 0; i_ < gemIds.Count; i_++)
				{
					_os_.marshal(this.gemIds[i_]);
				}
			}
			if (this.count != 0)
			{
				// Tag 8 is field 2 with wire type 0, matched by case 2.
				_os_.marshal1(8).marshal(this.count);
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// Only gemIds is renewed; count and pIndex keep old values if the stream omits them.
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				case 0: //结束符
					return _os_;
				case 1: //gemIds
					// A repeated gemIds tag discards the ids read before it.
					this.gemIds.Clear();
					if (_t_ != 3)
						_os_.unmarshalSkipVar(_t_);
					else
					{
						_t_ = _os_.unmarshalUInt1();
						if ((_t_ >> 3) != 0)
							_os_.unmarshalSkipVarSub(_t_);
						else
						{
							_t_ &= 7;
							int _i_ = _os_.unmarshalUInt();
							// For example, a count of 3 sets capacity 3 and reads three ints; a
							// count of 100000 sets 65536 and reads all 100000.
							gemIds.Capacity = _i_ < 65536 ? _i_ : 65536;
							for (; _i_ > 0; _i_--)
								gemIds.Add(
									_os_.unmarshalIntKV(_t_)
								);
						}
					}
					break;
				case 2: //count
					this.count = _os_.unmarshalInt(_t_);
					break;
				case 62: //pIndex
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				default: //property没有包含的数据，根据wire type做skip处理
					_os_.unmarshalSkipVar(_t_);
					break;
				}
			}

		}
	}
}
