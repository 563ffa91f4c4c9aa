/*
 * A bean with no data fields of its own. Its encoding is only the optional pIndex field and the
 * closing zero tag, and unmarshal skips every other field it meets.
 */
using System;

namespace LanraRel.Bean
{
	public class RankRoleGetFollowInfo : IBean
	{
		public const int BEAN_TYPE = 1023;

		public int pIndex;

		public RankRoleGetFollowInfo()
		{
		}

		/// <summary>
		/// reset and assign have nothing to copy or clear, and pIndex is not touched.
		/// </summary>
		public void reset()
		{
		}

		public void assign(ref RankRoleGetFollowInfo b)
		{
		}

		public int Type()
		{
			return 1023;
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

		public static RankRoleGetFollowInfo create()
		{
			return new RankRoleGetFollowInfo();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// With pIndex 0 the whole output is a single zero tag.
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
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				default:
					// Every field id other than 0 and 62 is skipped.
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
