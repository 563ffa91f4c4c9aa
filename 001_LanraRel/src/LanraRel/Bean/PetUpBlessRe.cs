/*
 * Holds a result code, an error message, a crit flag and integers for bless levels and career, and
 * converts them to and from an OctetsStream as tagged fields. marshal writes only non-default
 * values, followed by pIndex and a zero end marker. unmarshal maps field ids 1 to 6 and 0x3e back
 * onto the members.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class PetUpBlessRe : IBean
	{
		public const int BEAN_TYPE = 121802;
		public int pIndex;
		public int ret;
		public string errorMsg;
		public bool crit;
		public int blessLevel;
		public int petCareer;
		public int oldBlessLevel;

		public PetUpBlessRe(int ret, string errorMsg, bool crit, int blessLevel, int petCareer, int oldBlessLevel)
		{
			this.ret = ret;
			// errorMsg is kept non-null here, as in the other constructor, reset, assign and init,
			// because marshal reads its Length.
			this.errorMsg = errorMsg ?? string.Empty;
			this.crit = crit;
			this.blessLevel = blessLevel;
			this.petCareer = petCareer;
			this.oldBlessLevel = oldBlessLevel;
		}

		public PetUpBlessRe()
		{
			errorMsg = string.Empty;
		}

		/**
		 * 重置对象，使该对象可以被重用
		 */
		public void reset()
		{
			this.ret = 0;
			this.errorMsg = string.Empty;
			this.crit = false;
			this.blessLevel = 0;
			this.petCareer = 0;
			this.oldBlessLevel = 0;
		}

		/**
		 * 使用b中数据设置自己的数据
		 */
		public void assign(ref PetUpBlessRe b)
		{
			this.ret = b.ret;
			this.errorMsg = b.errorMsg ?? string.Empty;
			this.crit = b.crit;
			this.blessLevel = b.blessLevel;
			this.petCareer = b.petCareer;
			this.oldBlessLevel = b.oldBlessLevel;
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
			errorMsg = string.Empty;
		}

		public static PetUpBlessRe create()
		{
			PetUpBlessRe bean = new PetUpBlessRe();
			return bean;
		}

		/**
		 * 将数据组帧能马上发送的Stream格式 内部仅仅对之前调用marshal1(索引不为空的字段)的数据组帧
		 */
		public OctetsStream marshal(OctetsStream _os)
		{
			if (this.ret != 0) {
				_os.marshal1(0x4).marshal(ret);
			}
			if (this.errorMsg.Length > 0) {
				// 0x9 = 2 << 2 | 1: field 2 with the wire type used for strings.
				_os.marshal1(0x9).marshal(errorMsg);
			}
			if (this.crit) {
				// A true crit is sent as field 3 with value 1; false is omitted.
				_os.marshal1(0xc).marshal1(1/*true*/);
			}
			if (this.blessLevel != 0) {
				_os.marshal1(0x10).marshal(blessLevel);
			}
			if (this.petCareer != 0) {
				_os.marshal1(0x14).marshal(petCareer);
			}
			if (this.oldBlessLevel != 0) {
				_os.marshal1(0x18).marshal(oldBlessLevel);
			}

			/*marshal1(索引不为空的字段)组帧方法 */
			if (this.pIndex != 0) {
				_os.marshal1(0xf8).marshal(pIndex);
			}
			return _os.marshal1(0/*endfield*/);
		}

		public OctetsStream unmarshal(OctetsStream _os)
		{
			// init only resets errorMsg; other fields missing from the stream keep their earlier
			// values.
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
						ret = _os.unmarshalInt(_t);
						break;
					case 2:
						errorMsg = _os.unmarshalString(_t);
						break;
					case 3:
						// Any non-zero value decodes as true, e.g. the 1 written by marshal.
						crit = (0 != _os.unmarshalInt(_t));
						break;
					case 4:
						blessLevel = _os.unmarshalInt(_t);
						break;
					case 5:
						petCareer = _os.unmarshalInt(_t);
						break;
					case 6:
						oldBlessLevel = _os.unmarshalInt(_t);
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
