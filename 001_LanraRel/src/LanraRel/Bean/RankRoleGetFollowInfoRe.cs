/*
 * Carries two lists of ints, follows and rankIds, as collection fields in the tagged stream
 * format. Each non-empty list is written as a two-byte header, an unsigned count and then its
 * elements. unmarshal checks the header's wire type and element type, and skips any field that
 * does not have the expected shape. Both lists always exist after construction or init, since
 * reset and assign call into them directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class RankRoleGetFollowInfoRe : IBean
	{
		public const int BEAN_TYPE = 1024;

		public int pIndex;

		public List<int> follows;

		public List<int> rankIds;

		/// <summary>
		/// The given collections are copied into new lists, and a null argument leaves that list
		/// empty.
		/// </summary>
		public RankRoleGetFollowInfoRe(ICollection<int> follows, ICollection<int> rankIds)
		{
			this.follows = new List<int>();
			if (follows != null)
			{
				this.follows.AddRange(follows);
			}
			this.rankIds = new List<int>();
			if (rankIds != null)
			{
				this.rankIds.AddRange(rankIds);
			}
		}

		public RankRoleGetFollowInfoRe()
		{
			this.follows = new List<int>();
			this.rankIds = new List<int>();
		}

		public void reset()
		{
			this.follows.Clear();
			this.rankIds.Clear();
		}

		/// <summary>
		/// Clears this instance's lists and copies b's ints into them, so the lists themselves are
		/// never shared with b. A null list in b leaves the matching list empty.
		/// </summary>
		public void assign(ref RankRoleGetFollowInfoRe b)
		{
			this.follows.Clear();
			if (b.follows != null)
			{
				this.follows.AddRange(b.follows);
			}
			this.rankIds.Clear();
			if (b.rankIds != null)
			{
				this.rankIds.AddRange(b.rankIds);
			}
		}

		public int Type()
		{
			return 1024;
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

		/// <summary>
		/// Fresh lists replace the old ones before unmarshal fills them.
		/// </summary>
		public void init()
		{
			this.follows = new List<int>();
			this.rankIds = new List<int>();
		}

		public static RankRoleGetFollowInfoRe create()
		{
			return new RankRoleGetFollowInfoRe();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// An empty list, like a null one, writes nothing for field 1.
			if (this.follows != null && this.follows.Count > 0)
			{
				// 1792 is 0x0700. unmarshal reads it back as tag 0x07, which is (1 << 2) | 3
				// (field 1, collection wire type), followed by an element-type byte of 0. The
				// count and the elements follow.
				s.marshal2(1792).marshalUInt(this.follows.Count);
				int _i_ = 0;
				while (_i_ < this.follows.Count)
				{
					s.marshal(this.follows[_i_]);
					_i_++;
				}
			}
			if (this.rankIds != null && this.rankIds.Count > 0)
			{
				// 2816 is 0x0B00: tag 0x0B is (2 << 2) | 3 for field 2, and 0 is the element-type
				// byte.
				s.marshal2(2816).marshalUInt(this.rankIds.Count);
				int _i_ = 0;
				while (_i_ < this.rankIds.Count)
				{
					s.marshal(this.rankIds[_i_]);
					_i_++;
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
				int _v = s.unmarshalUInt1();
				int _t = _v & 3;
				int _switch = _v >> 2;
				switch (_switch)
				{
				case 0:
					return s;
				case 1:
					this.follows.Clear();
					// Any wire type other than 3 is not a collection, so the value is skipped and
					// follows stays empty.
					if (_t != 3)
					{
						s.unmarshalSkipVar(_t);
						break;
					}
					_t = s.unmarshalUInt1();
					// A second byte above 7 is an element layout this reader does not handle, so
					// it is skipped whole. Otherwise its low three bits give the element type
					// passed to unmarshalIntKV.
					if (_t >> 3 != 0)
					{
						s.unmarshalSkipVarSub(_t);
						break;
					}
					_t &= 7;
					int _size = s.unmarshalUInt();
					// The preallocation is capped so a large declared count cannot reserve more
					// than 65536 slots up front. For example, a count of 100000 sets Capacity to
					// 65536, and the list grows as the remaining elements are added.
					this.follows.Capacity = ((_size < 65536) ? _size : 65536);
					while (_size > 0)
					{
						this.follows.Add(s.unmarshalIntKV(_t));
						_size--;
					}
					break;
				case 2:
					this.rankIds.Clear();
					if (_t != 3)
					{
						s.unmarshalSkipVar(_t);
						break;
					}
					_t = s.unmarshalUInt1();
					if (_t >> 3 != 0)
					{
						s.unmarshalSkipVarSub(_t);
						break;
					}
					_t &= 7;
					int _size2 = s.unmarshalUInt();
					// The same 65536 cap applies to rankIds.
					this.rankIds.Capacity = ((_size2 < 65536) ? _size2 : 65536);
					while (_size2 > 0)
					{
						this.rankIds.Add(s.unmarshalIntKV(_t));
						_size2--;
					}
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				default:
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
