/*
 * Carries one integer count plus pIndex as tagged fields on an OctetsStream. num is written as id
 * 1 (tag 4) only when it is nonzero, then pIndex as id 62, then a zero byte that ends the read
 * loop.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 远征购买补给包
	/// num 表示要购买的数量
	/// </summary>
	public class ExpeditionBuyAidKit : IBean
	{
		public const int BEAN_TYPE = 509;
		public int pIndex;

		public int num;

		public ExpeditionBuyAidKit(int num)
		{
			this.num = num;
		}

		public ExpeditionBuyAidKit()
		{
		}

		/// <summary>
		/// Zeroes num but keeps pIndex.
		/// </summary>
		public void reset()
		{
			this.num = 0;
		}

		public void assign(ref ExpeditionBuyAidKit b)
		{
			this.num = b.num;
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

		public static ExpeditionBuyAidKit create()
		{
			ExpeditionBuyAidKit bean = new LanraRel.Bean.ExpeditionBuyAidKit();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Any nonzero num, negative ones included, is written unchanged; a zero count sends no
			// field.
			if(this.num != 0)
			{
				s.marshal1(4).marshal(this.num);
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() resets nothing, so a reused object keeps its previous num if id 1 is absent.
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
					this.num = s.unmarshalInt(type);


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
