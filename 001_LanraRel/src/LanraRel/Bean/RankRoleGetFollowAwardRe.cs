/*
 * Carries a single int ret as field 1 in the tagged stream format, together with the optional
 * pIndex. Its value is written only when it is non-zero.
 */
using System;

namespace LanraRel.Bean
{
	public class RankRoleGetFollowAwardRe : IBean
	{
		public const int BEAN_TYPE = 1026;

		public int pIndex;

		public int ret;

		public RankRoleGetFollowAwardRe(int ret)
		{
			this.ret = ret;
		}

		public RankRoleGetFollowAwardRe()
		{
		}

		/// <summary>
		/// Only ret is cleared. pIndex is kept.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
		}

		public void assign(ref RankRoleGetFollowAwardRe b)
		{
			this.ret = b.ret;
		}

		public int Type()
		{
			return 1026;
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
		/// Nothing is reset, so a reused instance keeps its old ret if the stream has no field 1.
		/// </summary>
		public void init()
		{
		}

		public static RankRoleGetFollowAwardRe create()
		{
			return new RankRoleGetFollowAwardRe();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				// Tag 4 is field 1 with wire type 0. A ret of 0 produces no bytes, and the reader
				// sees it as absent.
				s.marshal1(4).marshal(this.ret);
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
					this.ret = s.unmarshalInt(_t);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				default:
					// Unknown ids are skipped by wire type.
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
