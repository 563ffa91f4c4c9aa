/*
 * Carries one integer list plus pIndex and converts them to and from an OctetsStream as tagged
 * fields, with the same layout as the other beans here: only non-empty or non-zero fields, then a
 * zero end marker. unmarshal calls init to replace the list, then reads headers until that marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class PetGroupSpell : IBean
	{
		public const int BEAN_TYPE = 2147287132;
		public int pIndex;
		public List<int> spells;

		/// <summary>
		/// A null collection gives an empty list; otherwise the elements are copied.
		/// </summary>
		public PetGroupSpell(ICollection<int>  spells)
		{
			this.spells = new List<int>();
			if (spells != null) {
				this.spells.AddRange(spells);
			}
		}

		public PetGroupSpell()
		{
			spells = new List<int>();
		}

		/**
		 * 重置对象，使该对象可以被重用
		 */
		public void reset()
		{
			this.spells.Clear();
		}

		/**
		 * 使用b中数据设置自己的数据
		 */
		public void assign(ref PetGroupSpell b)
		{
			this.spells.Clear();
			if (b.spells != null) {
				this.spells.AddRange(b.spells);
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
			spells = new List<int>();
		}

		public static PetGroupSpell create()
		{
			PetGroupSpell bean = new PetGroupSpell();
			return bean;
		}

		/**
		 * 将数据组帧能马上发送的Stream格式 内部仅仅对之前调用marshal1(索引不为空的字段)的数据组帧
		 */
		public OctetsStream marshal(OctetsStream _os)
		{
			if (this.spells != null && this.spells.Count > 0) {
				_os.marshal2(0x700).marshalUInt(this.spells.Count/*size*/);
				for (int i = 0; i < this.spells.Count; ++i)
				{
					_os.marshal(spells[i]);
				}
			}

			/*marshal1(索引不为空的字段)组帧方法 */
			if (this.pIndex != 0) {
				// pIndex goes last under field id 0x3e, so a zero pIndex is not sent and the
				// receiving bean keeps its current value.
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
				int _t = _i & 3;
				switch (_i >> 2)
				{
					case 0:
						return _os;
					case 1:
						// Clearing first means a list field seen twice keeps only the content of
						// its last occurrence.
						this.spells.Clear();
						if (_t != 3) {
							_os.unmarshalSkipVar(_t);
						} else {
							/*截断头重新校验*/
							_t = _os.unmarshalUInt1();
							// A sub-header with bits set above the low three names an element kind
							// not read here, so the list is skipped and stays empty.
							if ((_t >> 3) != 0) {
								_os.unmarshalSkipVarSub(_t);
							} else {
								_t &= 7;
								int _s = _os.unmarshalUInt();
								this.spells.Capacity = (_s<65536 ? _s : 65536);
								for (; _s > 0; --_s)
								{
									this.spells.Add(_os.unmarshalIntKV(_t));
								}
							}
						}
						break;
					case 0x3e:
						pIndex = _os.unmarshalInt(_t);
						break;
					default:
						// Unknown field ids are skipped by wire type, so the decoder tolerates
						// fields it does not know.
						_os.unmarshalSkipVar(_t);
						break;
				}
			}
		}
	}
}
