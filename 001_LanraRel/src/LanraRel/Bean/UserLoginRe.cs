/*
 * Holds a user id string, five integer values, a list of RoleShowInfo objects and pIndex, and
 * converts them to and from tagged OctetsStream fields 1 to 7 and 62, closed by a zero tag.
 * marshal writes only non-empty, non-zero fields. unmarshal first replaces the string and the
 * list, then reads tags until the zero one, storing known ids and skipping the rest. The list
 * header is a tag followed by an element-kind byte, then a count and the elements.
 */
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class UserLoginRe : IBean
	{
		public const int BEAN_TYPE = 14;
		public int pIndex;
		public string userid;
		public int userNum;
		public int elevate;
		public int edition;
		public int serverLevel;
		public int rankServerLevel;
		public List<RoleShowInfo> roleShowInfos;
		public UserLoginRe(string userid, int userNum, int elevate, int edition, int serverLevel, int rankServerLevel, ICollection<RoleShowInfo> roleShowInfos)
		{
			// marshal reads userid.Length, so every constructor, assign and init turn null into
			// string.Empty.
			this.userid = ((userid == null) ? string.Empty : userid);
			this.userNum = userNum;
			this.elevate = elevate;
			this.edition = edition;
			this.serverLevel = serverLevel;
			this.rankServerLevel = rankServerLevel;
			this.roleShowInfos = new List<RoleShowInfo>();
			if (roleShowInfos != null)
			{
				this.roleShowInfos.AddRange(roleShowInfos);
			}
		}
		public UserLoginRe()
		{
			this.userid = string.Empty;
			this.roleShowInfos = new List<RoleShowInfo>();
		}
		public void reset()
		{
			this.userid = string.Empty;
			this.userNum = 0;
			this.elevate = 0;
			this.edition = 0;
			this.serverLevel = 0;
			this.rankServerLevel = 0;
			this.roleShowInfos.Clear();
		}
		public void assign(ref UserLoginRe b)
		{
			this.userid = ((b.userid == null) ? string.Empty : b.userid);
			this.userNum = b.userNum;
			this.elevate = b.elevate;
			this.edition = b.edition;
			this.serverLevel = b.serverLevel;
			this.rankServerLevel = b.rankServerLevel;
			this.roleShowInfos.Clear();
			if (b.roleShowInfos != null)
			{
				this.roleShowInfos.AddRange(b.roleShowInfos);
			}
		}
		public int Type()
		{
			return 14;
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
			this.userid = string.Empty;
			this.roleShowInfos = new List<RoleShowInfo>();
		}
		public static UserLoginRe create()
		{
			UserLoginRe result = new UserLoginRe();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.userid.Length > 0)
			{
				// Tag 5 is field 1 with kind 1, the kind that is read back by unmarshalString.
				s.marshal1(5).marshal(this.userid);
			}
			if (this.userNum != 0)
			{
				s.marshal1(8).marshal(this.userNum);
			}
			if (this.elevate != 0)
			{
				s.marshal1(12).marshal(this.elevate);
			}
			if (this.edition != 0)
			{
				s.marshal1(16).marshal(this.edition);
			}
			if (this.serverLevel != 0)
			{
				s.marshal1(20).marshal(this.serverLevel);
			}
			if (this.rankServerLevel != 0)
			{
				s.marshal1(24).marshal(this.rankServerLevel);
			}
			if (this.roleShowInfos != null && this.roleShowInfos.Count > 0)
			{
				// 7938 is 0x1F02: tag 0x1F is field 7 with kind 3, then element-kind byte 2. The
				// count and each RoleShowInfo follow.
				s.marshal2(7938).marshalUInt(this.roleShowInfos.Count);
				for (int i = 0; i < this.roleShowInfos.Count; i++)
				{
					s.marshal(this.roleShowInfos[i]);
				}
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
				int size = num & 3;
				int num2 = num >> 2;
				switch (num2)
				{
				case 0:
					return s;
				case 1:
					this.userid = s.unmarshalString(size);
					break;
				case 2:
					this.userNum = s.unmarshalInt(size);
					break;
				case 3:
					this.elevate = s.unmarshalInt(size);
					break;
				case 4:
					this.edition = s.unmarshalInt(size);
					break;
				case 5:
					this.serverLevel = s.unmarshalInt(size);
					break;
				case 6:
					this.rankServerLevel = s.unmarshalInt(size);
					break;
				default:
					// The nested switch handles id 7 and, in its default branch, id 62. The
					// remaining ids are skipped by kind.
					switch (num2)
					{
					case 7:
						// The list is cleared before reading, so a repeated field 7 replaces the
						// entries rather than appending to them.
						this.roleShowInfos.Clear();
						if (size != 3)
						{
							s.unmarshalSkipVar(size);
						}
						else
						{
							size = s.unmarshalUInt1();
							// A header byte with bits set above the low three is not a plain
							// element kind, so the whole value is skipped.
							if (size >> 3 != 0)
							{
								s.unmarshalSkipVarSub(size);
							}
							else
							{
								size &= 7;
								int num3 = s.unmarshalUInt();
								// Capacity is capped at 65536 so a large count does not reserve a
								// huge buffer up front. With a count of 3, the capacity is 3 and
								// three entries are decoded.
								this.roleShowInfos.Capacity = ((num3 < 65536) ? num3 : 65536);
								while (num3 > 0)
								{
									this.roleShowInfos.Add((RoleShowInfo)((object)s.unmarshalBeanKV(RoleShowInfo.create(), size)));
									num3--;
								}
							}
						}
						break;
					default:
						if (num2 != 62)
						{
							s.unmarshalSkipVar(size);
						}
						else
						{
							this.pIndex = s.unmarshalInt(size);
						}
						break;
					}
					break;
				}
			}
		}
	}
}
