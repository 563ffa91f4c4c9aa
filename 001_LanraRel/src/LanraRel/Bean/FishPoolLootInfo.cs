/*
 * Holds one fish pool's loot result: a pool id, a loot count and a list of FishPoolOnceLoot
 * entries, and converts it to and from an OctetsStream as tagged fields. marshal writes only
 * non-zero scalars and a non-empty list, each after a one-byte tag whose bits above the lowest two
 * give the field number and whose lowest two bits give the wire type, and then a 0 terminator.
 * unmarshal reads tags until that terminator, storing the fields it knows and skipping any other
 * id by its wire type. List entries are made with FishPoolOnceLoot.create and filled through
 * unmarshalBeanKV.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class FishPoolLootInfo : IBean
	{
		public const int BEAN_TYPE = 2147287077; // 0x7FFD0025

		public int pIndex;
		public int fishPoolId;
		public int lootCount;
		public List<FishPoolOnceLoot> lootItems;

		public FishPoolLootInfo(int _fishPoolId_, int _lootCount_, ICollection<FishPoolOnceLoot> _lootItems_)
		{
			this.fishPoolId = _fishPoolId_;
			this.lootCount = _lootCount_;
			this.lootItems = new List<FishPoolOnceLoot>();
			if (_lootItems_ != null)
				this.lootItems.AddRange(_lootItems_);
		}

		public FishPoolLootInfo()
		{
			this.lootItems = new List<FishPoolOnceLoot>();
		}

		public void reset()
		{
			fishPoolId = (0);
			lootCount = (0);
			lootItems.Clear();
		}

		/// <summary>
		/// Copies the scalars and the references held in _b_.lootItems, so both beans then share
		/// the same FishPoolOnceLoot objects; pIndex is not copied.
		/// </summary>
		public void assign(ref FishPoolLootInfo _b_)
		{
			this.fishPoolId = _b_.fishPoolId;
			this.lootCount = _b_.lootCount;
			this.lootItems.Clear();
			if (_b_.lootItems != null)
				this.lootItems.AddRange(_b_.lootItems);
		}

		public int Type()
		{
			return FishPoolLootInfo.BEAN_TYPE;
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
			lootItems = new List<FishPoolOnceLoot>();
			
		}
		public static LanraRel.Bean.FishPoolLootInfo create()
		{
			LanraRel.Bean.FishPoolLootInfo c_ = new FishPoolLootInfo();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			// Zero values are left out of the stream, and unmarshal does not reset them either, so
			// a zero field leaves the receiver's field unchanged.
			if (this.fishPoolId != 0)
			{
				_os_.marshal1(4).marshal(this.fishPoolId);
			}
			if (this.lootCount != 0)
			{
				_os_.marshal1(8).marshal(this.lootCount);
			}
			if (this.lootItems != null && this.lootItems.Count > 0)
			{
				// 3842 is 0x0F02. As unmarshal decodes it, 0x0F gives field 3 (0x0F >> 2) with
				// wire type 3 (0x0F & 3), and 0x02 is the sub-byte: its upper bits are zero and
				// its low three bits, 2, give the element wire type used for beans.
				_os_.marshal2(3842).marshalUInt(this.lootItems.Count);
				for (int i_ = 0; i_ < lootItems.Count; i_++)
				{
					_os_.marshal(this.lootItems[i_]);
				}
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init replaces only the list, so any scalar missing from the stream keeps the value
			// this object held before the call.
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				case 0: //结束符
					return _os_;
				case 1: //fishPoolId
					this.fishPoolId = _os_.unmarshalInt(_t_);
					break;
				case 2: //lootCount
					this.lootCount = _os_.unmarshalInt(_t_);
					break;
				case 3: //lootItems
					// Clear makes a repeated lootItems tag replace, rather than add to, entries
					// read earlier from the same stream.
					this.lootItems.Clear();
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
							// Caps the preallocation at 65536 whatever count the stream gives; the
							// loop still reads all _i_ entries. For example, a count of 70000
							// starts at capacity 65536 and the list grows from there.
							lootItems.Capacity = _i_ < 65536 ? _i_ : 65536;
							for (; _i_ > 0; _i_--)
								lootItems.Add(
_os_.unmarshalBeanKV(LanraRel.Bean.FishPoolOnceLoot.create(), _t_)
								);
						}
					}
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
