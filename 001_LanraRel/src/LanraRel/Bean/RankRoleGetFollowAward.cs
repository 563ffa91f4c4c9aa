/*
 * Carries a single rankId as field 1 in the tagged stream format, plus the optional pIndex. A zero
 * rankId is simply not written.
 */
using System;

namespace LanraRel.Bean
{
	public class RankRoleGetFollowAward : IBean
	{
		public const int BEAN_TYPE = 1025;

		public int pIndex;

		public int rankId;

		public RankRoleGetFollowAward(int rankId)
		{
			this.rankId = rankId;
		}

		public RankRoleGetFollowAward()
		{
		}

		/// <summary>
		/// reset and assign cover rankId only. pIndex is kept.
		/// </summary>
		public void reset()
		{
			this.rankId = 0;
		}

		public void assign(ref RankRoleGetFollowAward b)
		{
			this.rankId = b.rankId;
		}

		public int Type()
		{
			return 1025;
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

		/// <summary>
		/// This bean reports 256 here, where the other beans in this document report 1024.
		/// </summary>
		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
		}

		public static RankRoleGetFollowAward create()
		{
			return new RankRoleGetFollowAward();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.rankId != 0)
			{
				// Tag 4 is (1 << 2) | 0, field 1 with wire type 0, which unmarshal's case 1 reads
				// back.
				s.marshal1(4).marshal(this.rankId);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			while (true)
			{
				int _v = s.unmarshalUInt1();
				int _t = _v & 3;
				int _switch = _v >> 2;
				switch (_switch)
				{
				case 0:
					return s;
				case 1:
					this.rankId = s.unmarshalInt(_t);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				default:
					// Any other id is skipped by its wire type.
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
