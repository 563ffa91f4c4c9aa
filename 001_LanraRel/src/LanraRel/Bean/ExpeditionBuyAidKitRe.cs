/*
 * Carries a result code and a count, plus pIndex, as tagged integer fields. ret goes under id 1
 * (tag 4) and num under id 2 (tag 8), each only when it is nonzero. pIndex follows under id 62,
 * and a zero byte closes the bean.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 远征购买补给包返回
	/// num 表示实际购买了补给包的数量
	/// </summary>
	public class ExpeditionBuyAidKitRe : IBean
	{
		public const int BEAN_TYPE = 510;
		public int pIndex;

		public int ret;
		public int num;

		public ExpeditionBuyAidKitRe(int ret, int num)
		{
			this.ret = ret;
			this.num = num;
		}

		public ExpeditionBuyAidKitRe()
		{
		}

		/// <summary>
		/// Resets ret and num; pIndex keeps its value.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
			this.num = 0;
		}

		public void assign(ref ExpeditionBuyAidKitRe b)
		{
			this.ret = b.ret;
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
			return 1024;
		}

		public void init()
		{
		}

		public static ExpeditionBuyAidKitRe create()
		{
			ExpeditionBuyAidKitRe bean = new LanraRel.Bean.ExpeditionBuyAidKitRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if(this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			// Tag 8 = id 2, kind 0 (8 >> 2 = 2), read back by case 2.
			if(this.num != 0)
			{
				s.marshal1(8).marshal(this.num);
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			// Because init() is empty, an id missing from the stream leaves the matching field
			// unchanged on a reused object.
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
