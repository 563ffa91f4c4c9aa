/*
 * Holds two integer lists and a pet id, and converts them to and from an OctetsStream as tagged
 * fields. marshal writes the lists as fields 1 and 2, a non-zero petId as field 3, a non-zero
 * pIndex, then a zero end marker. unmarshal reads headers back until that marker. Each list is
 * encoded with its own count; no code here relates one list's length to the other's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class PetOneKeyUpgrade : IBean
	{
		public const int BEAN_TYPE = 1142;
		public int pIndex;
		public List<int> fishIds;
		public List<int> fishNums;
		public int petId;

		/// <summary>
		/// Copies each collection into a new list; a null collection leaves that list empty.
		/// </summary>
		public PetOneKeyUpgrade(ICollection<int>  fishIds, ICollection<int>  fishNums, int petId)
		{
			this.fishIds = new List<int>();
			if (fishIds != null) {
				this.fishIds.AddRange(fishIds);
			}
			this.fishNums = new List<int>();
			if (fishNums != null) {
				this.fishNums.AddRange(fishNums);
			}
			this.petId = petId;
		}

		public PetOneKeyUpgrade()
		{
			fishIds = new List<int>();
			fishNums = new List<int>();
		}

		/**
		 * 重置对象，使该对象可以被重用
		 */
		public void reset()
		{
			this.fishIds.Clear();
			this.fishNums.Clear();
			// pIndex is left unchanged.
			this.petId = 0;
		}

		/**
		 * 使用b中数据设置自己的数据
		 */
		public void assign(ref PetOneKeyUpgrade b)
		{
			this.fishIds.Clear();
			if (b.fishIds != null) {
				this.fishIds.AddRange(b.fishIds);
			}
			this.fishNums.Clear();
			if (b.fishNums != null) {
				this.fishNums.AddRange(b.fishNums);
			}
			this.petId = b.petId;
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
			fishIds = new List<int>();
			fishNums = new List<int>();
		}

		public static PetOneKeyUpgrade create()
		{
			PetOneKeyUpgrade bean = new PetOneKeyUpgrade();
			return bean;
		}

		/**
		 * 将数据组帧能马上发送的Stream格式 内部仅仅对之前调用marshal1(索引不为空的字段)的数据组帧
		 */
		public OctetsStream marshal(OctetsStream _os)
		{
			if (this.fishIds != null && this.fishIds.Count > 0) {
				// 0x700 packs header 0x07 (field 1, wire type 3) with element kind 0; 0xb00 below
				// does the same for field 2 (0x0b = 2 << 2 | 3).
				_os.marshal2(0x700).marshalUInt(this.fishIds.Count/*size*/);
				for (int i = 0; i < this.fishIds.Count; ++i)
				{
					_os.marshal(fishIds[i]);
				}
			}
			if (this.fishNums != null && this.fishNums.Count > 0) {
				_os.marshal2(0xb00).marshalUInt(this.fishNums.Count/*size*/);
				for (int i = 0; i < this.fishNums.Count; ++i)
				{
					_os.marshal(fishNums[i]);
				}
			}
			if (this.petId != 0) {
				// 0xc = 3 << 2 | 0, matched by case 3.
				_os.marshal1(0xc).marshal(petId);
			}

			/*marshal1(索引不为空的字段)组帧方法 */
			if (this.pIndex != 0) {
				_os.marshal1(0xf8).marshal(pIndex);
			}
			return _os.marshal1(0/*endfield*/);
		}

		public OctetsStream unmarshal(OctetsStream _os)
		{
			// New lists replace the old ones, but petId and pIndex keep any earlier value if the
			// stream omits them.
			init();
			while (true)
			{
				int _i = _os.unmarshalUInt1();
				int _t = _i & 3;
				switch (_i >> 2)
				{
					case 0:
						return _os;
					case 1:
						this.fishIds.Clear();
						// A list needs wire type 3; with any other type the value is skipped and
						// the list stays empty.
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
								// The 65536 cap limits preallocation only; every one of the _s
								// elements is still read.
								this.fishIds.Capacity = (_s<65536 ? _s : 65536);
								for (; _s > 0; --_s)
								{
									this.fishIds.Add(_os.unmarshalIntKV(_t));
								}
							}
						}
						break;
					case 2:
						this.fishNums.Clear();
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
								this.fishNums.Capacity = (_s<65536 ? _s : 65536);
								for (; _s > 0; --_s)
								{
									this.fishNums.Add(_os.unmarshalIntKV(_t));
								}
							}
						}
						break;
					case 3:
						petId = _os.unmarshalInt(_t);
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
