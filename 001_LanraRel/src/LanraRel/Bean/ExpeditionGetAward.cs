/*
 * Carries one integer award index plus pIndex as tagged fields on an OctetsStream. awardIndex is
 * written as id 1 when it is nonzero, pIndex as id 62, and a zero byte ends the bean.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 远征领取奖励
	/// </summary>
	public class ExpeditionGetAward : IBean
	{
		public const int BEAN_TYPE = 495;
		public int pIndex;

		public int awardIndex;

		public ExpeditionGetAward(int awardIndex)
		{
			this.awardIndex = awardIndex;
		}

		public ExpeditionGetAward()
		{
		}

		/// <summary>
		/// Zeroes awardIndex only; pIndex is left alone.
		/// </summary>
		public void reset()
		{
			this.awardIndex = 0;
		}

		public void assign(ref ExpeditionGetAward b)
		{
			this.awardIndex = b.awardIndex;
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

		public static ExpeditionGetAward create()
		{
			ExpeditionGetAward bean = new LanraRel.Bean.ExpeditionGetAward();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// An awardIndex of 0 is not sent, so a receiver cannot tell index 0 from a missing
			// field.
			if(this.awardIndex != 0)
			{
				s.marshal1(4).marshal(this.awardIndex);
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() clears nothing here, so decoding over an old object keeps its awardIndex when
			// id 1 is absent.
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
					this.awardIndex = s.unmarshalInt(type);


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
