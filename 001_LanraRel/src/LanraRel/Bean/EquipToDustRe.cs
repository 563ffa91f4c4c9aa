/*
 * Wraps one integer result code with pIndex. The bean encodes ret as id 1 when it is nonzero,
 * pIndex as id 62, and a closing zero byte.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 处理装备转化为元素尘埃
	/// </summary>
	public class EquipToDustRe : IBean
	{
		public const int BEAN_TYPE = 150;
		public int pIndex;

		public int ret;

		public EquipToDustRe(int ret)
		{
			this.ret = ret;
		}

		public EquipToDustRe()
		{
		}

		/// <summary>
		/// Resets only ret; pIndex stays.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
		}

		public void assign(ref EquipToDustRe b)
		{
			this.ret = b.ret;
		}

		public int Type()
		{
			return BEAN_TYPE;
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
			return 256;
		}

		public void init()
		{
		}

		public static EquipToDustRe create()
		{
			EquipToDustRe bean = new LanraRel.Bean.EquipToDustRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Tag 4 = id 1, kind 0. A zero ret writes no bytes for this field.
			if(this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() is empty, so decoding into a reused object keeps the old ret when id 1 is
			// absent.
			init();
			for(;;)
			{
				int op = s.unmarshalUInt1();
				int type = op & 3;
				switch(op >> 2)
				{
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(type);


					break;

				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;

				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}


}
