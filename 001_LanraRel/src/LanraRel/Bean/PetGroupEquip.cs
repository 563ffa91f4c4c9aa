/*
 * Carries a list of integer positions and a list of BagItem entries, plus pIndex, and converts
 * them to and from an OctetsStream as tagged fields. marshal writes each non-empty list and a
 * non-zero pIndex, then a zero end marker. unmarshal reads headers until that marker and skips any
 * field id it does not recognise. Because unmarshal first calls init, which swaps in new lists,
 * references taken to the old lists before decoding do not see the decoded data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class PetGroupEquip : IBean
	{
		public const int BEAN_TYPE = 2147287134;
		public int pIndex;
		public List<int> equipPoses;
		public List<BagItem> equipItems;

		/// <summary>
		/// Copies the elements into fresh lists, so later changes to the caller's collections are
		/// not seen here; a null argument leaves that list empty.
		/// </summary>
		public PetGroupEquip(ICollection<int>  equipPoses, ICollection<BagItem>  equipItems)
		{
			this.equipPoses = new List<int>();
			if (equipPoses != null) {
				this.equipPoses.AddRange(equipPoses);
			}
			this.equipItems = new List<BagItem>();
			if (equipItems != null) {
				this.equipItems.AddRange(equipItems);
			}
		}

		public PetGroupEquip()
		{
			equipPoses = new List<int>();
			equipItems = new List<BagItem>();
		}

		/**
		 * 重置对象，使该对象可以被重用
		 */
		public void reset()
		{
			this.equipPoses.Clear();
			this.equipItems.Clear();
		}

		/**
		 * 使用b中数据设置自己的数据
		 */
		public void assign(ref PetGroupEquip b)
		{
			// b must be non-null. pIndex is not copied, and BagItem entries are shared with b
			// rather than cloned.
			this.equipPoses.Clear();
			if (b.equipPoses != null) {
				this.equipPoses.AddRange(b.equipPoses);
			}
			this.equipItems.Clear();
			if (b.equipItems != null) {
				this.equipItems.AddRange(b.equipItems);
			}
		}

		/**
		 * 返回当前bean的类型
		 */
		public int Type()
		{
			return BEAN_TYPE;
		}

		/**
		 * bean是否被引用 0代表没有引用 大于0 代表引用的次数
		 */
		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 16;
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
			return 128;
		}

		public void init()
		{
			equipPoses = new List<int>();
			equipItems = new List<BagItem>();
		}

		public static PetGroupEquip create()
		{
			PetGroupEquip bean = new PetGroupEquip();
			return bean;
		}

		/**
		 * 将数据组帧能马上发送的Stream格式 内部仅仅对之前调用marshal1(索引不为空的字段)的数据组帧
		 */
		public OctetsStream marshal(OctetsStream _os)
		{
			if (this.equipPoses != null && this.equipPoses.Count > 0) {
				// 0x700 joins header 0x07 (field 1 << 2 | wire type 3) with element kind 0, which
				// unmarshal reads back as ints; the count comes before the elements.
				_os.marshal2(0x700).marshalUInt(this.equipPoses.Count/*size*/);
				for (int i = 0; i < this.equipPoses.Count; ++i)
				{
					_os.marshal(equipPoses[i]);
				}
			}
			if (this.equipItems != null && this.equipItems.Count > 0) {
				// Header 0x0b is field 2 with wire type 3; element kind 2 tells unmarshal to
				// decode each entry as a BagItem bean.
				_os.marshal2(0xb02).marshalUInt(this.equipItems.Count/*size*/);
				for (int i = 0; i < this.equipItems.Count; ++i)
				{
					_os.marshal(equipItems[i]);
				}
			}

			/*marshal1(索引不为空的字段)组帧方法 */
			if (this.pIndex != 0) {
				_os.marshal1(0xf8).marshal(pIndex);
			}
			return _os.marshal1(0/*endfield*/);
		}

		public OctetsStream unmarshal(OctetsStream _os)
		{
			init();
			while (true)
			{
				int _i = _os.unmarshalUInt1();
				// The low two bits are the wire type and the rest is the field id, e.g. 0xf8 gives
				// id 0x3e with type 0.
				int _t = _i & 3;
				switch (_i >> 2)
				{
					case 0:
						return _os;
					case 1:
						this.equipPoses.Clear();
						if (_t != 3) {
							_os.unmarshalSkipVar(_t);
						} else {
							/*截断头重新校验*/
							_t = _os.unmarshalUInt1();
							if ((_t >> 3) != 0) {
								_os.unmarshalSkipVarSub(_t);
							} else {
								_t &= 7;
								int _s = _os.unmarshalUInt();
								// Preallocation is capped at 65536, yet the loop still reads all
								// _s elements, so a count of 100000 grows the list past the cap.
								this.equipPoses.Capacity = (_s<65536 ? _s : 65536);
								for (; _s > 0; --_s)
								{
									this.equipPoses.Add(_os.unmarshalIntKV(_t));
								}
							}
						}
						break;
					case 2:
						this.equipItems.Clear();
						if (_t != 3) {
							_os.unmarshalSkipVar(_t);
						} else {
							/*截断头重新校验*/
							_t = _os.unmarshalUInt1();
							if ((_t >> 3) != 0) {
								_os.unmarshalSkipVarSub(_t);
							} else {
								_t &= 7;
								int _s = _os.unmarshalUInt();
								this.equipItems.Capacity = (_s<65536 ? _s : 65536);
								for (; _s > 0; --_s)
								{
									this.equipItems.Add(_os.unmarshalBeanKV(BagItem.create(), _t));
								}
							}
						}
						break;
					case 0x3e:
						pIndex = _os.unmarshalInt(_t);
						break;
					default:
						_os.unmarshalSkipVar(_t);
						break;
				}
			}
		}
	}
}
