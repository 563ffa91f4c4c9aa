/*
 * Records one attack: two CSRid beans named attcker and rival, a result, the flags mustFail and
 * isEnd, a CSAttackDetail, aDeltaScore, rDeltaScore and endTimeMS. The default constructor and
 * init create all three nested beans, and each is encoded as a bean field that is cut again if
 * empty. marshal writes fields 1 to 9 and then 62 in order, leaving out zeros and false flags.
 * unmarshal dispatches on field id until the zero terminator.
 */
using System;

namespace LanraRel.Bean
{
	public class CSAttack : IBean
	{
		public const int BEAN_TYPE = 2147296292;
		public int pIndex;
		public CSRid attcker;
		public CSRid rival;
		public int result;
		public bool mustFail;
		public bool isEnd;
		public CSAttackDetail detail;
		public int aDeltaScore;
		public int rDeltaScore;
		public long endTimeMS;

		/// <summary>
		/// References are stored as given, with no copy and no null fallback.
		/// </summary>
		public CSAttack(CSRid attcker, CSRid rival, int result, bool mustFail, bool isEnd, CSAttackDetail detail, int aDeltaScore, int rDeltaScore, long endTimeMS)
		{
			this.attcker = attcker;
			this.rival = rival;
			this.result = result;
			this.mustFail = mustFail;
			this.isEnd = isEnd;
			this.detail = detail;
			this.aDeltaScore = aDeltaScore;
			this.rDeltaScore = rDeltaScore;
			this.endTimeMS = endTimeMS;
		}

		public CSAttack()
		{
			attcker = CSRid.create();
			rival = CSRid.create();
			detail = CSAttackDetail.create();
		}

		public void reset()
		{
			attcker.reset();
			rival.reset();
			result = 0;
			mustFail = false;
			isEnd = false;
			detail.reset();
			aDeltaScore = 0;
			rDeltaScore = 0;
			endTimeMS = 0;
		}

		/// <summary>
		/// Nested beans are copied through their own assign; pIndex keeps its value.
		/// </summary>
		public void assign(ref CSAttack b)
		{
			attcker.assign(ref b.attcker);
			rival.assign(ref b.rival);
			result = b.result;
			mustFail = b.mustFail;
			isEnd = b.isEnd;
			detail.assign(ref b.detail);
			aDeltaScore = b.aDeltaScore;
			rDeltaScore = b.rDeltaScore;
			endTimeMS = b.endTimeMS;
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
			return 256;
		}

		public void init()
		{
			attcker = CSRid.create();
			rival = CSRid.create();
			detail = CSAttackDetail.create();
		}

		public static CSAttack create()
		{
			CSAttack r = new CSAttack();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			
			{
				// Each nested bean follows tag (id << 2) | 2. If the tag and bean together add
				// fewer than 3 bytes, as a bean writing only its terminator would, the stream is
				// cut back to the saved size.
				int local_2_begin = s.size();
				attcker.marshal(s.marshal1((1 << 2) | 2));
				if (s.size() - local_2_begin < 3)
					s.resize(local_2_begin);
			}
			
			{
				int local_4_begin = s.size();
				rival.marshal(s.marshal1((2 << 2) | 2));
				if (s.size() - local_4_begin < 3)
					s.resize(local_4_begin);
			}
			if (result != 0)
				s.marshal1((2 << 2) | 4).marshal(result);
			// Flags are written as a tag plus the byte 1. (4 << 2) | 0 is 16 for mustFail (field
			// 4) and (4 << 2) | 4 is 20 for isEnd (field 5).
			if (mustFail == true)
				s.marshal1((4 << 2) | 0).marshal1(1);
			if (isEnd == true)
				s.marshal1((4 << 2) | 4).marshal1(1);
			
			{
				int local_11_begin = s.size();
				detail.marshal(s.marshal1((6 << 2) | 2));
				if (s.size() - local_11_begin < 3)
					s.resize(local_11_begin);
			}
			if (aDeltaScore != 0)
				s.marshal1((6 << 2) | 4).marshal(aDeltaScore);
			if (rDeltaScore != 0)
				s.marshal1((8 << 2) | 0).marshal(rDeltaScore);
			// (8 << 2) | 4 is 36, which is field 9; on the way back, case 9 reads it with
			// unmarshalLong.
			if (endTimeMS != 0)
				s.marshal1((8 << 2) | 4).marshal(endTimeMS);
			if (pIndex != 0)
				s.marshal1((62 << 2) | 0).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init swaps in new nested beans, so a bean missing from the stream comes back empty,
			// while missing scalar fields keep their earlier values.
			init();
			for (;;)
			{
				int first = s.unmarshalUInt1();
				int type = first & ((1 << 2) - 1);
				switch (first >> 2)
				{
					case 0:
						return s;
					case 1:
						s.unmarshalBean(attcker, type);
						break;
					case 2:
						s.unmarshalBean(rival, type);
						break;
					case 3:
						result = s.unmarshalInt(type);
						break;
					case 4:
						mustFail = s.unmarshalInt(type) == 0 ? false : true;
						break;
					case 5:
						isEnd = s.unmarshalInt(type) == 0 ? false : true;
						break;
					case 6:
						s.unmarshalBean(detail, type);
						break;
					case 7:
						aDeltaScore = s.unmarshalInt(type);
						break;
					case 8:
						rDeltaScore = s.unmarshalInt(type);
						break;
					case 9:
						endTimeMS = s.unmarshalLong(type);
						break;
					case 62:
						pIndex = s.unmarshalInt(type);
						break;
					default:
						s.unmarshalSkipVar(type);
						break;
				}
			}
		}
	}
}
