/*
 * Carries a result code, a pet id, a nested UpgradeGradationRe bean and an error string, and
 * converts them to and from an OctetsStream as tagged fields. This object keeps its own nested
 * instance: the constructors, init and assign create it or copy data into it. marshal embeds it as
 * a bean-typed field and drops it again when it adds fewer than three bytes.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class PetOneKeyUpgradeRe : IBean
	{
		public const int BEAN_TYPE = 1143;
		public int pIndex;
		public int ret;
		public int petId;
		public UpgradeGradationRe upgradeGradationRe;
		public string errorReason;

		public PetOneKeyUpgradeRe(int ret, int petId, UpgradeGradationRe upgradeGradationRe, string errorReason)
		{
			this.ret = ret;
			this.petId = petId;
			// The argument's data is copied into a fresh instance, so the caller's object is not
			// held.
			this.upgradeGradationRe = UpgradeGradationRe.create();
			if (upgradeGradationRe != null) {
				this.upgradeGradationRe.assign(ref upgradeGradationRe);
			}
			this.errorReason = errorReason ?? string.Empty;
		}

		public PetOneKeyUpgradeRe()
		{
			upgradeGradationRe = UpgradeGradationRe.create();
			errorReason = string.Empty;
		}

		/**
		 * 重置对象，使该对象可以被重用
		 */
		public void reset()
		{
			this.ret = 0;
			this.petId = 0;
			this.upgradeGradationRe.reset();
			this.errorReason = string.Empty;
		}

		/**
		 * 使用b中数据设置自己的数据
		 */
		public void assign(ref PetOneKeyUpgradeRe b)
		{
			this.ret = b.ret;
			this.petId = b.petId;
			this.upgradeGradationRe.assign(ref b.upgradeGradationRe);
			// Coalescing keeps errorReason non-null, which marshal's Length check needs.
			this.errorReason = b.errorReason ?? string.Empty;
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
			upgradeGradationRe = UpgradeGradationRe.create();
			errorReason = string.Empty;
		}

		public static PetOneKeyUpgradeRe create()
		{
			PetOneKeyUpgradeRe bean = new PetOneKeyUpgradeRe();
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
			if (this.petId != 0) {
				_os.marshal1(8).marshal(petId);
			}
			do/*upgradeGradationRe*/{
				// The stream size is noted first, so the tag 0xe (field 3, wire type 2) and the
				// nested bean can be cut back out if together they add fewer than 3 bytes.
				int _i = _os.size();
				this.upgradeGradationRe.marshal(_os.marshal1(0xe));
				if ( _os.size() - _i < 3 ) {
					_os.resize(_i);
				}
			} while (false);
			if (this.errorReason.Length > 0) {
				// 0x11 = 4 << 2 | 1; wire type 1 is the one these beans use for strings.
				_os.marshal1(0x11).marshal(errorReason);
			}

			/*marshal1(索引不为空的字段)组帧方法 */
			if (this.pIndex != 0) {
				_os.marshal1(0xf8).marshal(pIndex);
			}
			return _os.marshal1(0/*endfield*/);
		}

		public OctetsStream unmarshal(OctetsStream _os)
		{
			// init replaces the nested bean and clears errorReason. ret, petId and pIndex keep
			// their prior values if the stream omits them.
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
						petId = _os.unmarshalInt(_t);
						break;
					case 3:
						// Decodes into the instance that init just created.
						_os.unmarshalBean(this.upgradeGradationRe/*upgradeGradationRe*/, _t);
						break;
					case 4:
						errorReason = _os.unmarshalString(_t);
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
