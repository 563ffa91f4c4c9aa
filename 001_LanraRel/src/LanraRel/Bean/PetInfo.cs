/*
 * Holds one pet's numeric attributes, two integer lists and a long value, and converts them to and
 * from an OctetsStream as tagged fields. marshal emits only non-zero scalars and non-empty lists,
 * each behind a header holding its field id and wire type, then pIndex and a zero end marker.
 * unmarshal dispatches on those ids until the marker. The lists use ids 6 and 9 and the long uses
 * id 10, so ids 7 and 8 do not appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class PetInfo : IBean
	{
		public const int BEAN_TYPE = 2147287123;
		public int pIndex;
		public int petId;
		public int level;
		public int exp;
		public int star;
		public int gradation;
		public List<int> gradeFishes;
		public List<int> petSkillBookDeploys;
		public long petFightingCapacity;

		/// <summary>
		/// Lists are copied from the given collections, and a null collection leaves that list
		/// empty; pIndex is not a constructor parameter.
		/// </summary>
		public PetInfo(int petId, int level, int exp, int star, int gradation, ICollection<int>  gradeFishes, ICollection<int>  petSkillBookDeploys, long petFightingCapacity)
		{
			this.petId = petId;
			this.level = level;
			this.exp = exp;
			this.star = star;
			this.gradation = gradation;
			this.gradeFishes = new List<int>();
			if (gradeFishes != null) {
				this.gradeFishes.AddRange(gradeFishes);
			}
			this.petSkillBookDeploys = new List<int>();
			if (petSkillBookDeploys != null) {
				this.petSkillBookDeploys.AddRange(petSkillBookDeploys);
			}
			this.petFightingCapacity = petFightingCapacity;
		}

		public PetInfo()
		{
			gradeFishes = new List<int>();
			petSkillBookDeploys = new List<int>();
		}

		/**
		 * 重置对象，使该对象可以被重用
		 */
		public void reset()
		{
			// Clears every data field but leaves pIndex unchanged.
			this.petId = 0;
			this.level = 0;
			this.exp = 0;
			this.star = 0;
			this.gradation = 0;
			this.gradeFishes.Clear();
			this.petSkillBookDeploys.Clear();
			this.petFightingCapacity = 0;
		}

		/**
		 * 使用b中数据设置自己的数据
		 */
		public void assign(ref PetInfo b)
		{
			// b must be non-null. List elements are copied into this bean's existing lists, and
			// pIndex is not copied.
			this.petId = b.petId;
			this.level = b.level;
			this.exp = b.exp;
			this.star = b.star;
			this.gradation = b.gradation;
			this.gradeFishes.Clear();
			if (b.gradeFishes != null) {
				this.gradeFishes.AddRange(b.gradeFishes);
			}
			this.petSkillBookDeploys.Clear();
			if (b.petSkillBookDeploys != null) {
				this.petSkillBookDeploys.AddRange(b.petSkillBookDeploys);
			}
			this.petFightingCapacity = b.petFightingCapacity;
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
			gradeFishes = new List<int>();
			petSkillBookDeploys = new List<int>();
		}

		public static PetInfo create()
		{
			PetInfo bean = new PetInfo();
			return bean;
		}

		/**
		 * 将数据组帧能马上发送的Stream格式 内部仅仅对之前调用marshal1(索引不为空的字段)的数据组帧
		 */
		public OctetsStream marshal(OctetsStream _os)
		{
			if (this.petId != 0) {
				// Tag 4 is field 1 << 2 with wire type 0. Each following scalar tag steps by 4, so
				// 0x14 becomes case 5 in unmarshal.
				_os.marshal1(4).marshal(petId);
			}
			if (this.level != 0) {
				_os.marshal1(8).marshal(level);
			}
			if (this.exp != 0) {
				_os.marshal1(0xc).marshal(exp);
			}
			if (this.star != 0) {
				_os.marshal1(0x10).marshal(star);
			}
			if (this.gradation != 0) {
				_os.marshal1(0x14).marshal(gradation);
			}
			if (this.gradeFishes != null && this.gradeFishes.Count > 0) {
				// 0x1b00: header 0x1b = 6 << 2 | 3 marks a list for field 6, and the second byte 0
				// selects integer elements. 0x2700 below does the same for field 9 (0x27 = 9 << 2
				// | 3).
				_os.marshal2(0x1b00).marshalUInt(this.gradeFishes.Count/*size*/);
				for (int i = 0; i < this.gradeFishes.Count; ++i)
				{
					_os.marshal(gradeFishes[i]);
				}
			}
			if (this.petSkillBookDeploys != null && this.petSkillBookDeploys.Count > 0) {
				_os.marshal2(0x2700).marshalUInt(this.petSkillBookDeploys.Count/*size*/);
				for (int i = 0; i < this.petSkillBookDeploys.Count; ++i)
				{
					_os.marshal(petSkillBookDeploys[i]);
				}
			}
			if (this.petFightingCapacity != 0) {
				// 0x28 = 10 << 2, read back by case 10 as a long.
				_os.marshal1(0x28).marshal(petFightingCapacity);
			}

			/*marshal1(索引不为空的字段)组帧方法 */
			if (this.pIndex != 0) {
				_os.marshal1(0xf8).marshal(pIndex);
			}
			return _os.marshal1(0/*endfield*/);
		}

		public OctetsStream unmarshal(OctetsStream _os)
		{
			// init replaces only the lists. Scalar fields absent from the stream keep their
			// previous values, so a reused bean needs reset first.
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
						petId = _os.unmarshalInt(_t);
						break;
					case 2:
						level = _os.unmarshalInt(_t);
						break;
					case 3:
						exp = _os.unmarshalInt(_t);
						break;
					case 4:
						star = _os.unmarshalInt(_t);
						break;
					case 5:
						gradation = _os.unmarshalInt(_t);
						break;
					case 6:
						this.gradeFishes.Clear();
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
								// Capacity is capped at 65536, but all _s elements are still read.
								this.gradeFishes.Capacity = (_s<65536 ? _s : 65536);
								for (; _s > 0; --_s)
								{
									this.gradeFishes.Add(_os.unmarshalIntKV(_t));
								}
							}
						}
						break;
					case 9:
						this.petSkillBookDeploys.Clear();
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
								this.petSkillBookDeploys.Capacity = (_s<65536 ? _s : 65536);
								for (; _s > 0; --_s)
								{
									this.petSkillBookDeploys.Add(_os.unmarshalIntKV(_t));
								}
							}
						}
						break;
					case 10:
						petFightingCapacity = _os.unmarshalLong(_t);
						break;
					case 0x3e:
						pIndex = _os.unmarshalInt(_t);
						break;
					default:
						// Ids with no case, including 7 and 8, are skipped using their wire type.
						_os.unmarshalSkipVar(_t);
						break;
				}
			}
		}
	}
}
