/*
 * Carries a recast reply, a result code and a resIndex, plus pIndex, as tagged integer fields.
 * marshal writes ret as id 1 (tag 4) and resIndex as id 2 (tag 8), each only if nonzero. It then
 * writes pIndex as id 62 and a zero byte that ends the read loop in unmarshal.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class EquipRecastingRe : IBean
	{
		public const int BEAN_TYPE = 140;
		public int pIndex;

		public int ret;
		public int resIndex;

		public EquipRecastingRe(int ret, int resIndex)
		{
			this.ret = ret;
			this.resIndex = resIndex;
		}

		public EquipRecastingRe()
		{
		}

		/// <summary>
		/// Zeroes ret and resIndex. pIndex keeps its value.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
			this.resIndex = 0;
		}

		public void assign(ref EquipRecastingRe b)
		{
			this.ret = b.ret;
			this.resIndex = b.resIndex;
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

		public static EquipRecastingRe create()
		{
			EquipRecastingRe bean = new LanraRel.Bean.EquipRecastingRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if(this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			// Tag 8 is id 2 (8 >> 2 = 2), the same id unmarshal reads with case 2.
			if(this.resIndex != 0)
			{
				s.marshal1(8).marshal(this.resIndex);
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() resets nothing, so ret or resIndex missing from the stream keep earlier
			// values on a reused object.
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
				case 2:
					this.resIndex = s.unmarshalInt(type);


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
