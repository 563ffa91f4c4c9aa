/*
 * Reply bean of type 2149 with a result code, a gsId, a guildId, a list of
 * GetOtherRoleAppearenceInfoRe beans and one nested GuildBattleShowInfo. The constructors and init
 * keep the list and guildInfo non-null, so reset and assign call into them directly. marshal
 * writes the non-default fields by tag and drops an empty nested bean. unmarshal rebuilds both
 * through init before reading tags up to the end byte.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class GetGuildDefendInfoRe : IBean
	{
		public const int BEAN_TYPE = 2149;
		public int pIndex;
		public int ret;
		public int gsId;
		public long guildId;
		public List<GetOtherRoleAppearenceInfoRe> vaultDefendRoles;
		public GuildBattleShowInfo guildInfo;
		public GetGuildDefendInfoRe(int ret, int gsId, long guildId, ICollection<GetOtherRoleAppearenceInfoRe> vaultDefendRoles, GuildBattleShowInfo guildInfo)
		{
			this.ret = ret;
			this.gsId = gsId;
			this.guildId = guildId;
			this.vaultDefendRoles = new List<GetOtherRoleAppearenceInfoRe>();
			if (vaultDefendRoles != null)
			{
				this.vaultDefendRoles.AddRange(vaultDefendRoles);
			}
			// The guildInfo argument is stored; an empty instance is used when none is given.
			this.guildInfo = guildInfo ?? GuildBattleShowInfo.create();
		}
		public GetGuildDefendInfoRe()
		{
			this.vaultDefendRoles = new List<GetOtherRoleAppearenceInfoRe>();
			this.guildInfo = GuildBattleShowInfo.create();
		}
		public void reset()
		{
			this.ret = 0;
			this.gsId = 0;
			this.guildId = 0L;
			this.vaultDefendRoles.Clear();
			this.guildInfo.reset();
		}
		/// <summary>
		/// The list receives b's entries in a list of its own, while guildInfo copies b's values
		/// through its own assign. pIndex is left unchanged.
		/// </summary>
		public void assign(ref GetGuildDefendInfoRe b)
		{
			this.ret = b.ret;
			this.gsId = b.gsId;
			this.guildId = b.guildId;
			this.vaultDefendRoles.Clear();
			if (b.vaultDefendRoles != null)
			{
				this.vaultDefendRoles.AddRange(b.vaultDefendRoles);
			}
			this.guildInfo.assign(ref b.guildInfo);
		}
		public int Type()
		{
			return 2149;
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
			this.vaultDefendRoles = new List<GetOtherRoleAppearenceInfoRe>();
			this.guildInfo = GuildBattleShowInfo.create();
		}
		public static GetGuildDefendInfoRe create()
		{
			return new GetGuildDefendInfoRe();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			if (this.gsId != 0)
			{
				s.marshal1(8).marshal(this.gsId);
			}
			if (this.guildId != 0L)
			{
				s.marshal1(12).marshal(this.guildId);
			}
			if (this.vaultDefendRoles != null && this.vaultDefendRoles.Count > 0)
			{
				// 4866 is 0x1302. 0x13 is tag 4 with kind 3, matching case 4 of unmarshal, and
				// 0x02 is the element kind of the bean entries.
				s.marshal2(4866).marshalUInt(this.vaultDefendRoles.Count);
				for (int i = 0; i < this.vaultDefendRoles.Count; i++)
				{
					s.marshal(this.vaultDefendRoles[i]);
				}
			}
			// Records where guildInfo starts so it can be dropped if it carries nothing. 22 is tag
			// 5 with kind 2. A nested bean that writes only its one-byte end marker adds 2 bytes,
			// which is under 3, so the stream is cut back to this size.
			int num = s.size();
			this.guildInfo.marshal(s.marshal1(22));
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
					this.gsId = s.unmarshalInt(num2);
					break;
				case 3:
					this.guildId = s.unmarshalLong(num2);
					break;
				case 4:
					this.vaultDefendRoles.Clear();
					if (num2 != 3)
					{
						s.unmarshalSkipVar(num2);
					}
					else
					{
						num2 = s.unmarshalUInt1();
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
						}
						else
						{
							num2 &= 7;
							int num3 = s.unmarshalUInt();
							// Capacity is capped at 65536, but the loop still reads every counted
							// entry.
							this.vaultDefendRoles.Capacity = ((num3 < 65536) ? num3 : 65536);
							while (num3 > 0)
							{
								this.vaultDefendRoles.Add(s.unmarshalBeanKV(GetOtherRoleAppearenceInfoRe.create(), num2));
								num3--;
							}
						}
					}
					break;
				case 5:
					// The nested bean is read into the guildInfo instance that init has just
					// created.
					s.unmarshalBean(this.guildInfo, num2);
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
