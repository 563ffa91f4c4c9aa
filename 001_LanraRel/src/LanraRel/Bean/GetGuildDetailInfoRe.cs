/*
 * Reply bean of type 304 with a result code and a nested GuildClientDetailInfo. marshal omits zero
 * values and an empty nested bean. unmarshal replaces info through init and then reads it from tag
 * 2.
 */
using System;
namespace LanraRel.Bean
{
	public class GetGuildDetailInfoRe : IBean
	{
		public const int BEAN_TYPE = 304;
		public int pIndex;
		public int ret;
		public GuildClientDetailInfo info;
		public GetGuildDetailInfoRe(int ret, GuildClientDetailInfo info)
		{
			this.ret = ret;
			// The info argument is stored as given.
			this.info = info;
		}
		public GetGuildDetailInfoRe()
		{
			this.info = GuildClientDetailInfo.create();
		}
		public void reset()
		{
			this.ret = 0;
			this.info.reset();
		}
		/// <summary>
		/// Copies b's info into this object's own info through its assign instead of sharing the
		/// instance. pIndex is not copied.
		/// </summary>
		public void assign(ref GetGuildDetailInfoRe b)
		{
			this.ret = b.ret;
			this.info.assign(ref b.info);
		}
		public int Type()
		{
			return 304;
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
			this.info = GuildClientDetailInfo.create();
		}
		public static GetGuildDetailInfoRe create()
		{
			return new GetGuildDetailInfoRe();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			// 10 is tag 2 with kind 2. If info adds fewer than 3 bytes, which is only the header
			// and an end marker, the stream is cut back here and the field is left out.
			int num = s.size();
			this.info.marshal(s.marshal1(10));
			if (s.size() - num < 3)
			{
				s.resize(num);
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
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(num2);
					break;
				case 2:
					s.unmarshalBean(this.info, num2);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(num2);
					break;
				default:
					s.unmarshalSkipVar(num2);
					break;
				}
			}
		}
	}
}
