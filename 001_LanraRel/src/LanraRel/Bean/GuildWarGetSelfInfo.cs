/*
 * Encodes a request that carries only an rid, plus the pIndex shared by these beans, as a tag
 * stream. Each nonzero value follows a tag byte of field id << 2, and a 0 byte ends the bean.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GuildWarGetSelfInfo : IBean
	{
		public const int BEAN_TYPE = 122000;
		public int pIndex;

		public long rid;

		public GuildWarGetSelfInfo(long rid)
		{
			this.rid = rid;
		}

public GuildWarGetSelfInfo()
		{
		}

		public void reset()
		{
			this.rid = 0L;
		}

		public void assign(ref GuildWarGetSelfInfo b)
		{
			this.rid = b.rid;
		}

		public int Type()
		{
			return 122000;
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

		public static GuildWarGetSelfInfo create()
		{
			GuildWarGetSelfInfo tb = new GuildWarGetSelfInfo();
			return tb;
		}

		/// <summary>
		/// rid is field 1, so its tag is 4. When rid and pIndex are both 0, only the closing 0 byte
		/// is written.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.rid != 0L) {
				s.marshal1(4).marshal(this.rid);
			}
			if (this.pIndex != 0) {
				s.marshal1(248).marshal(this.pIndex);
			}
			s.marshal1(0);
			return s;
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() is empty, so a reused instance keeps its old rid when the rid tag is absent.
			init();
			for (;;) {
				int tag = s.unmarshalUInt1();
				int tagType = tag & 0x3;
				switch (tag >> 2) {
				case 0:
					return s;
				case 1:
					this.rid = s.unmarshalLong(tagType);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(tagType);
					break;
				default:
					s.unmarshalSkipVar(tagType);
					break;
				}
			}
		}

	}
}
