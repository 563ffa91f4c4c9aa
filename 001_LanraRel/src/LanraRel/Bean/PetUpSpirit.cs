/*
 * Holds two integers, petCareer and spiritType, plus pIndex, and converts them to and from an
 * OctetsStream. marshal writes each non-zero value as field 1, 2 or 0x3e and ends with a zero
 * marker. unmarshal reads headers until that marker and skips unknown ids.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class PetUpSpirit : IBean
	{
		public const int BEAN_TYPE = 121803;
		public int pIndex;
		public int petCareer;
		public int spiritType;

		public PetUpSpirit(int petCareer, int spiritType)
		{
			this.petCareer = petCareer;
			this.spiritType = spiritType;
		}

		public PetUpSpirit()
		{
		}

		/**
		 * 重置对象，使该对象可以被重用
		 */
		public void reset()
		{
			// pIndex is not part of the reset.
			this.petCareer = 0;
			this.spiritType = 0;
		}

		/**
		 * 使用b中数据设置自己的数据
		 */
		public void assign(ref PetUpSpirit b)
		{
			this.petCareer = b.petCareer;
			this.spiritType = b.spiritType;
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
		}

		public static PetUpSpirit create()
		{
			PetUpSpirit bean = new PetUpSpirit();
			return bean;
		}

		/**
		 * 将数据组帧能马上发送的Stream格式 内部仅仅对之前调用marshal1(索引不为空的字段)的数据组帧
		 */
		public OctetsStream marshal(OctetsStream _os)
		{
			if (this.petCareer != 0) {
				_os.marshal1(0x4).marshal(petCareer);
			}
			if (this.spiritType != 0) {
				// 0x8 = 2 << 2 | 0, decoded by case 2.
				_os.marshal1(0x8).marshal(spiritType);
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
				int _t = _i & 3;
				// Case 0 is the end marker; returning the stream lets the caller keep reading
				// after this bean.
				switch (_i >> 2)
				{
					case 0:
						return _os;
					case 1:
						petCareer = _os.unmarshalInt(_t);
						break;
					case 2:
						spiritType = _os.unmarshalInt(_t);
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
