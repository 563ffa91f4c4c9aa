/*
 * Wraps a single integer result code with pIndex. On an OctetsStream, ret goes out as id 1 when it
 * is nonzero, pIndex as id 62, and a zero byte closes the bean.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 处理装备重铸确认
	/// </summary>
	public class EquipRecastingConfirmRe : IBean
	{
		public const int BEAN_TYPE = 156;
		public int pIndex;

		public int ret;

		public EquipRecastingConfirmRe(int ret)
		{
			this.ret = ret;
		}

		public EquipRecastingConfirmRe()
		{
		}

		/// <summary>
		/// Resets ret to 0; pIndex is untouched.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
		}

		public void assign(ref EquipRecastingConfirmRe b)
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
			return 16;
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
			return 64;
		}

		public void init()
		{
		}

		public static EquipRecastingConfirmRe create()
		{
			EquipRecastingConfirmRe bean = new LanraRel.Bean.EquipRecastingConfirmRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Tag 4 = id 1, kind 0. A ret of 0 is not written at all, and a fresh object decodes
			// it back as 0.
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
			// Because init() clears nothing, a reused object keeps its old ret if the stream has
			// no id 1.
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
