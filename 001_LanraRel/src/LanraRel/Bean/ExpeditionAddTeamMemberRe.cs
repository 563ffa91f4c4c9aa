/*
 * Carries a result code and one nested ExpeditionRoleDetails bean, plus pIndex. The nested bean is
 * always a separate owned instance: the constructors and init() create it, and assign fills it.
 * When marshalling, the nested bean goes under id 7 with kind 2 and is dropped again if it wrote
 * almost nothing. unmarshal hands id 7 to unmarshalBean, which fills that instance.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 添加远征队成员返回
	/// </summary>
	public class ExpeditionAddTeamMemberRe : IBean
	{
		public const int BEAN_TYPE = 502;
		public int pIndex;

		public int ret;
		public ExpeditionRoleDetails teamMember;

		public ExpeditionAddTeamMemberRe(int ret, ExpeditionRoleDetails teamMember)
		{
			this.ret = ret;
			// Creates its own instance and fills it through assign instead of storing the caller's
			// reference. A null argument leaves the fresh default instance.
			this.teamMember = LanraRel.Bean.ExpeditionRoleDetails.create();
			if (null != teamMember) this.teamMember.assign(ref teamMember);
		}

		public ExpeditionAddTeamMemberRe()
		{
			this.teamMember = LanraRel.Bean.ExpeditionRoleDetails.create();
		}

		public void reset()
		{
			this.ret = 0;
			this.teamMember.reset();
		}

		/// <summary>
		/// Copies into the existing teamMember instance, so this object never shares b's nested
		/// bean. pIndex is not copied.
		/// </summary>
		public void assign(ref ExpeditionAddTeamMemberRe b)
		{
			this.ret = b.ret;
			this.teamMember.assign(ref b.teamMember);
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
		/// Replaces teamMember with a new instance before decoding. A reference to the old one held
		/// elsewhere is not changed, and an absent id 7 leaves defaults.
		/// </summary>
		public void init()
		{
			this.teamMember = LanraRel.Bean.ExpeditionRoleDetails.create();
		}

		public static ExpeditionAddTeamMemberRe create()
		{
			ExpeditionAddTeamMemberRe bean = new LanraRel.Bean.ExpeditionAddTeamMemberRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if(this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}

			{
				// Records the stream size before the nested bean so the header can be undone if
				// the bean turns out to be empty.
				int __wpos = s.size();

				// Tag 30 is id 7 with kind 2 (30 >> 2 = 7, 30 & 3 = 2). unmarshal reads it with
				// case 7.
				this.teamMember.marshal(s.marshal1(30));

				// The header plus a nested bean that writes only its zero terminator come to 2
				// bytes. That is under 3, so the stream is cut back to __wpos and id 7 is omitted
				// entirely.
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
				case 7:
					s.unmarshalBean(this.teamMember, type);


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
