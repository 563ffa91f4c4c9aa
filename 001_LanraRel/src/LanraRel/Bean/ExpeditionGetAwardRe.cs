/*
 * Carries a result code, two nested Award beans and an integer between them, plus pIndex. Both
 * Award fields are owned instances that the constructors and init() create and that assign fills.
 * marshal writes ret, award, aidKit and noAidAward as ids 1 to 4; each nested bean is written
 * under kind 2 and cut back out if it came to fewer than 3 bytes. unmarshal routes ids 2 and 4 to
 * unmarshalBean and ids 1 and 3 to unmarshalInt.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 远征领取奖励返回
	/// aidKit 表示补给包的数量
	/// noAidAward 表示未购买补给包的小奖奖励
	/// </summary>
	public class ExpeditionGetAwardRe : IBean
	{
		public const int BEAN_TYPE = 496;
		public int pIndex;

		public int ret;
		public Award award;
		public int aidKit;
		public Award noAidAward;

		public ExpeditionGetAwardRe(int ret, Award award, int aidKit, Award noAidAward)
		{
			this.ret = ret;
			// Fills fresh Award objects through assign rather than keeping the caller's
			// references. A null argument leaves a default Award.
			this.award = Award.create();
			if (null != award) this.award.assign(ref award);
			this.aidKit = aidKit;
			this.noAidAward = Award.create();
			if (null != noAidAward) this.noAidAward.assign(ref noAidAward);
		}

		public ExpeditionGetAwardRe()
		{
			this.award = Award.create();
			this.noAidAward = Award.create();
		}

		public void reset()
		{
			this.ret = 0;
			this.award.reset();
			this.aidKit = 0;
			this.noAidAward.reset();
		}

		/// <summary>
		/// Copies into this object's existing Award instances, so nothing is shared with b. pIndex
		/// is not copied.
		/// </summary>
		public void assign(ref ExpeditionGetAwardRe b)
		{
			this.ret = b.ret;
			this.award.assign(ref b.award);
			this.aidKit = b.aidKit;
			this.noAidAward.assign(ref b.noAidAward);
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

		/// <summary>
		/// Swaps in new Award instances before decoding, so missing ids 2 or 4 leave defaults, not
		/// earlier contents.
		/// </summary>
		public void init()
		{
			this.award = Award.create();
			this.noAidAward = Award.create();
		}

		public static ExpeditionGetAwardRe create()
		{
			ExpeditionGetAwardRe bean = new LanraRel.Bean.ExpeditionGetAwardRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if(this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}

			{
				int __wpos = s.size();

				// Tag 10 = id 2, kind 2 (10 >> 2 = 2, 10 & 3 = 2).
				this.award.marshal(s.marshal1(10));

				// A nested bean that writes only its terminator makes 2 bytes with the header, so
				// both are removed and id 2 is not sent.
				if(s.size() - __wpos < 3)
				{
					s.resize(__wpos);
				}
			}
			if(this.aidKit != 0)
			{
				s.marshal1(12).marshal(this.aidKit);
			}

			{
				int __wpos = s.size();

				// Tag 18 = id 4, kind 2 (18 >> 2 = 4, 18 & 3 = 2). The same under-3-byte cutback
				// then applies.
				this.noAidAward.marshal(s.marshal1(18));

				if(s.size() - __wpos < 3)
				{
					s.resize(__wpos);
				}
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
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
					// Decodes into the instance that init() just created, so award is never null
					// after unmarshal.
					s.unmarshalBean(this.award, type);


					break;
				case 3:
					this.aidKit = s.unmarshalInt(type);


					break;
				case 4:
					s.unmarshalBean(this.noAidAward, type);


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
