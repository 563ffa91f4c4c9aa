/*
 * Reply bean, type 2143, holding a result code ret and one nested GuildBattleDetailInfo. Both
 * constructors and init() create the nested bean, so reset, assign and unmarshal work on an
 * existing instance. The nested bean is written inline under its own header and is dropped from
 * the output when nothing of it is written.
 */
using System;

namespace LanraRel.Bean
{
	/*
	 * 获得每一个战斗录像回复
	 */
	public class GetGuildBattleDetailInfoRe : IBean
	{
		public const int BEAN_TYPE = 2143;

		public int pIndex;
		public int ret;
		public GuildBattleDetailInfo battleDetail;

		/// <summary>
		/// The stored detail is a fresh bean from create() filled through assign, not the caller's
		/// reference; a null argument leaves it as created.
		/// </summary>
		public GetGuildBattleDetailInfoRe(int ret, GuildBattleDetailInfo battleDetail)
		{
			this.ret = ret;
			this.battleDetail = GuildBattleDetailInfo.create();
			if (battleDetail != null) this.battleDetail.assign(ref battleDetail);
		}
		
		public GetGuildBattleDetailInfoRe()
		{
			battleDetail = GuildBattleDetailInfo.create();
		}

		public void reset()
		{
			ret = 0;
			battleDetail.reset();
		}
		
		public void assign(ref GetGuildBattleDetailInfoRe b)
		{
			ret = b.ret;
			battleDetail.assign(ref b.battleDetail);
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
			return pIndex;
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
			battleDetail = GuildBattleDetailInfo.create();
		}

		public static GetGuildBattleDetailInfoRe create()
		{
			GetGuildBattleDetailInfoRe obj = new GetGuildBattleDetailInfoRe();
			return obj;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
				s.marshal1(4).marshal(ret);

			// The nested bean goes under header 10 (field 2, tag 2). If header and bean together
			// add fewer than 3 bytes, as with the 10 byte followed straight by a 0 terminator, the
			// stream is cut back to pos so an empty detail is not sent.
			int pos = s.size();
			battleDetail.marshal(s.marshal1(10));
			if (s.size() - pos < 3) s.resize(pos);

			if (pIndex != 0)
				s.marshal1(248).marshal(pIndex);

			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int count = s.unmarshalUInt1();
				int tag = count & 3;
				switch (count >> 2)
				{
				case 0: return s;
				case 1: ret = s.unmarshalInt(tag); break;
				// Decodes into the instance init() just created, using the tag taken from the
				// header byte.
				case 2: s.unmarshalBean(battleDetail, tag); break;
				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
				}
			}
		}
	}
}
