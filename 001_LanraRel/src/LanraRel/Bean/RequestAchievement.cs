/*
 * 自动生成的代码
 */

namespace LanraRel.Bean
{
	/// <summary>
	/// Reply bean for removing a friend. Each nonzero field is written as a one-byte tag followed
	/// by its value, and a zero tag ends the record. Field ids 1, 2 and 5 carry ret, friendRid and
	/// friendVersion, and id 62 carries pIndex. Ids 3 and 4 are not used here, so a decoder meeting
	/// them falls to the default branch and skips them.
	/// </summary>
	public class RemoveFriendRe : IBean
	{
		public const int BEAN_TYPE = 242;
		/// <summary>
		/// Sent under field id 62 after every payload field, and only when nonzero. reset and
		/// assign leave it unchanged, so it has to be set through setPIndex or by unmarshal.
		/// </summary>
		public int pIndex;
		/** 错误码，0表示成功。 */
		public int ret;
		/** 被移除的好友 */
		public long friendRid;
		/** 被移除的好友的人名版本号 */
		public int friendVersion;

		/// <summary>
		/// Stores the three values as given. Any of them left at zero is later omitted from the
		/// stream by marshal, because zero is the value a decoder assumes for an absent field.
		/// </summary>
		public RemoveFriendRe(int ret, long friendRid, int friendVersion)
		{
			this.ret = ret;
			this.friendRid = friendRid;
			this.friendVersion = friendVersion;
		}

		public RemoveFriendRe()
		{
		}

		public void reset()
		{
			ret=0;
			friendRid=0L;
			friendVersion=0;
		}

		/// <summary>
		/// Copies only the payload fields from b. Although b is passed by ref, it is only read,
		/// never reassigned.
		/// </summary>
		public void assign(ref RemoveFriendRe b)
		{
			ret=b.ret;
			friendRid=b.friendRid;
			friendVersion=b.friendVersion;
		}

		public int Type()
		{
			return RemoveFriendRe.BEAN_TYPE;
		}

		/// <summary>
		/// Zero means no reply type is paired with this bean, unlike RequestAchievementComplete,
		/// which names its reply bean here.
		/// </summary>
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
			this.pIndex=pIndex;
		}

		/// <summary>
		/// Upper size bound reported for this bean's encoded form. The list-bearing beans below
		/// report 1024, 2048 or 4096 instead.
		/// </summary>
		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
		}

		public static RemoveFriendRe create()
		{
			RemoveFriendRe bean=new RemoveFriendRe();
			return bean;
		}

		/// <summary>
		/// Writes fields in ascending id order and skips those holding their default. For example,
		/// ret=0, friendRid=5, friendVersion=3 gives tag 8 (2&lt;&lt;2), the long, tag 20
		/// (5&lt;&lt;2), the int, and then a closing 0.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				// The tag packs the field id above the low two bits and a value kind into those
				// bits. Kind 0 is used here for both int and long, and 1<<2 yields 4.
				s.marshal1(1<<2);
				s.marshal(ret);
			}
			if (friendRid != 0L)
			{
				s.marshal1(2<<2);
				s.marshal(friendRid);
			}
			if (friendVersion != 0)
			{
				s.marshal1(5<<2);
				s.marshal(friendVersion);
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			// The single 0 tag marks the end of this bean's fields; unmarshal stops when it reads
			// id 0.
			return s.marshal1(0);
		}
		
		/// <summary>
		/// Reads tags until id 0 and accepts fields in any order. A repeated id simply overwrites
		/// the earlier value. init runs first, but for this bean it changes nothing.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				// __t keeps the low two kind bits, and __u>>2 recovers the field id. A tag of 20
				// therefore splits into kind 0 and id 5.
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
					ret = s.unmarshalInt(__t);
					break;
				case 2:
					friendRid = s.unmarshalLong(__t);
					break;
				case 5:
					friendVersion = s.unmarshalInt(__t);
					break;
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					// An unknown id is skipped according to its kind, so a stream carrying extra
					// fields still decodes its known ones.
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/// <summary>
	/// Request bean with no payload; only pIndex can travel. An instance with pIndex 0 encodes to
	/// the single closing 0.
	/// </summary>
	public class ReplaceGuildLeader : IBean
	{
		public const int BEAN_TYPE = 2019;
		public int pIndex;

		public ReplaceGuildLeader()
		{
		}

		public void reset()
		{
		}

		/// <summary>
		/// Nothing to copy, since pIndex is deliberately left out of assign just as in the other
		/// beans.
		/// </summary>
		public void assign(ref ReplaceGuildLeader b)
		{
		}

		public int Type()
		{
			return ReplaceGuildLeader.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
		}

		public static ReplaceGuildLeader create()
		{
			ReplaceGuildLeader bean=new ReplaceGuildLeader();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			// With no payload fields, the only possible output is the optional id 62 pair followed
			// by the terminator.
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/// <summary>
	/// Reply for the guild leader request, carrying just the result code under id 1 and pIndex
	/// under id 62.
	/// </summary>
	public class ReplaceGuildLeaderRe : IBean
	{
		public const int BEAN_TYPE = 2020;
		public int pIndex;
		/** 错误码，0表示成功。 */
		public int ret;

		public ReplaceGuildLeaderRe(int ret)
		{
			this.ret = ret;
		}

		public ReplaceGuildLeaderRe()
		{
		}

		public void reset()
		{
			ret=0;
		}

		public void assign(ref ReplaceGuildLeaderRe b)
		{
			ret=b.ret;
		}

		public int Type()
		{
			return ReplaceGuildLeaderRe.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
		}

		public static ReplaceGuildLeaderRe create()
		{
			ReplaceGuildLeaderRe bean=new ReplaceGuildLeaderRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(1<<2);
				s.marshal(ret);
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
					ret = s.unmarshalInt(__t);
					break;
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/// <summary>
	/// Request bean carrying a long under id 1 and two strings under ids 2 and 3. Its string fields
	/// are kept non-null by every constructor, by reset, by assign and by init, because marshal
	/// reads their Length directly.
	/// </summary>
	public class ReportOtherRole : IBean
	{
		public const int BEAN_TYPE = 587;
		public int pIndex;
		/** 被举报人 */
		public long otherRid;
		/** 被举报人 */
		public string otherName;
		/** 描述 */
		public string note;

		public ReportOtherRole(long otherRid, string otherName, string note)
		{
			this.otherRid = otherRid;
			// A null argument is stored as string.Empty, so marshal never dereferences null and an
			// empty name is simply not sent.
			this.otherName = otherName!=null ? otherName : string.Empty;

			this.note = note!=null ? note : string.Empty;

		}

		/// <summary>
		/// Starts both strings as string.Empty rather than null, for the same Length check in
		/// marshal.
		/// </summary>
		public ReportOtherRole()
		{
			{
			otherName = string.Empty;
			}
			note = string.Empty;
		}

		public void reset()
		{
			otherRid=0L;
			{
			otherName = string.Empty;
			}
			note = string.Empty;
		}

		public void assign(ref ReportOtherRole b)
		{
			otherRid=b.otherRid;
			// A null string in b becomes string.Empty here as well, so copying cannot bring a null
			// into this instance.
			otherName = b.otherName!=null ? b.otherName : string.Empty;

			note = b.note!=null ? b.note : string.Empty;

		}

		public int Type()
		{
			return ReportOtherRole.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		/// <summary>
		/// This bean and its reply report 2048, larger than the 1024 used by most beans in this
		/// namespace.
		/// </summary>
		public int maxSize()
		{
			return 2048;
		}

		/// <summary>
		/// Resets both strings before decoding, so a string absent from the stream reads back as
		/// empty rather than keeping an old value.
		/// </summary>
		public void init()
		{
			{
			otherName = string.Empty;
			}
			note = string.Empty;
		}

		public static ReportOtherRole create()
		{
			ReportOtherRole bean=new ReportOtherRole();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (otherRid != 0L)
			{
				s.marshal1(1<<2);
				s.marshal(otherRid);
			}
			// An empty string counts as the default and is omitted, so sending "" and sending
			// nothing decode the same way.
			if (otherName.Length > 0)
			{
				// Kind 1 in the low bits marks a string value; 2<<2|1 gives tag 9, and the note
				// uses 13.
				s.marshal1(2<<2|1);
				s.marshal(otherName);
			}
			if (note.Length > 0)
			{
				s.marshal1(3<<2|1);
				s.marshal(note);
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
					otherRid = s.unmarshalLong(__t);
					break;
				case 2:
					// unmarshalString receives the tag's kind bits, so that kind is checked on the
					// reading side rather than being assumed.
					otherName = s.unmarshalString(__t);
					break;
				case 3:
					note = s.unmarshalString(__t);
					break;
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/// <summary>
	/// Reply for the report request: a result code under id 1 and pIndex under id 62, laid out like
	/// ReplaceGuildLeaderRe.
	/// </summary>
	public class ReportOtherRoleRe : IBean
	{
		public const int BEAN_TYPE = 588;
		public int pIndex;
		/** 错误码，0表示成功。 */
		public int ret;

		public ReportOtherRoleRe(int ret)
		{
			this.ret = ret;
		}

		public ReportOtherRoleRe()
		{
		}

		public void reset()
		{
			ret=0;
		}

		public void assign(ref ReportOtherRoleRe b)
		{
			ret=b.ret;
		}

		public int Type()
		{
			return ReportOtherRoleRe.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			return 2048;
		}

		public void init()
		{
		}

		public static ReportOtherRoleRe create()
		{
			ReportOtherRoleRe bean=new ReportOtherRoleRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(1<<2);
				s.marshal(ret);
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
					ret = s.unmarshalInt(__t);
					break;
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/**
	 * 向服务器请求当前玩家已经完成的成就信息
	 */
	public class RequestAchievementComplete : IBean
	{
		/** 向服务器请求当前玩家已经完成的成就信息 */
		public const int BEAN_TYPE = 323;
		/// <summary>
		/// Request bean whose int list travels under field id 1. Its reType names
		/// RequestAchievementCompleteRe, tying this request to that reply type.
		/// </summary>
		public int pIndex;
		/**** 玩家当前拥有的成就ID列表 */
		public System.Collections.Generic.List<int> achievementIds;

		/// <summary>
		/// The new list receives copies of the given ints, so later changes to the caller's
		/// collection do not reach the bean. A null collection leaves the list empty.
		/// </summary>
		public RequestAchievementComplete(System.Collections.Generic.ICollection<int> achievementIds)
		{
			this.achievementIds=new System.Collections.Generic.List<int>();
			if (achievementIds != null)
				this.achievementIds.AddRange(achievementIds);
		}

		public RequestAchievementComplete()
		{
			achievementIds=new System.Collections.Generic.List<int>();
		}

		public void reset()
		{
			achievementIds.Clear();
		}

		public void assign(ref RequestAchievementComplete b)
		{
			achievementIds.Clear();
			if (b.achievementIds != null)
				achievementIds.AddRange(b.achievementIds);
		}

		public int Type()
		{
			return RequestAchievementComplete.BEAN_TYPE;
		}

		public int reType()
		{
			// Returns the paired reply type 324, the only nonzero reType among these beans.
			return RequestAchievementCompleteRe.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			// Reports 4096, the largest bound here, which leaves room for a long id list.
			return 4096;
		}

		/// <summary>
		/// Replaces the list with a fresh instance rather than clearing it. A reference to the old
		/// list taken before unmarshal therefore no longer points at the bean's data afterward.
		/// </summary>
		public void init()
		{
			achievementIds=new System.Collections.Generic.List<int>();
		}

		public static RequestAchievementComplete create()
		{
			RequestAchievementComplete bean=new RequestAchievementComplete();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A null or empty list writes nothing at all, and the decoder then sees an empty list
			// from init.
			if (achievementIds != null && achievementIds.Count > 0)
			{
				// Two bytes: the high byte is tag 7 (1<<2 with kind 3, a collection), and the low
				// byte 0 is the element kind, giving 0x0700. unmarshal reads them back as two
				// separate one-byte values.
				s.marshal2((1<<2|3)<<8);
				// The element count precedes the elements, so the decoder knows how many values to
				// read before the next tag.
				s.marshalUInt(achievementIds.Count);
				for (int __j = 0; __j < achievementIds.Count; __j++)
				{
					s.marshal(achievementIds[__j]);
				}
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
				{
					// Clearing here makes a second occurrence of id 1 replace the first list
					// instead of appending to it.
					achievementIds.Clear();
					// A field id 1 that does not carry the collection kind is skipped whole,
					// leaving the list empty.
					if (__t != 3)
					{
						s.unmarshalSkipVar(__t);
						break;
					}
					// Reads the element subtype byte. Any bits above the low three mark a layout
					// this bean does not decode, so that value is skipped with
					// unmarshalSkipVarSub.
					__t = s.unmarshalUInt1();
					if (__t>>3 != 0)
					{
						s.unmarshalSkipVarSub(__t);
						break;
					}
					__t &= 7;
					int __n = s.unmarshalUInt();
					// The pre-allocation is capped, so a count such as 100000 reserves only 65536
					// slots. Add still grows the list past that, and every counted element is
					// read.
					achievementIds.Capacity = __n < 65536 ? __n : 65536;
					for (;__n>0;--__n)
					{
						// Each element is read according to the subtype's low three bits, which
						// matches the element kind 0 written by marshal.
						achievementIds.Add(s.unmarshalIntKV(__t));
					}
					break;
				}
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/**
	 * 完成成就返回
	 */
	public class RequestAchievementCompleteRe : IBean
	{
		/** 完成成就返回 */
		public const int BEAN_TYPE = 324;
		public int pIndex;
		/**** 已完成成就id列表 */
		public System.Collections.Generic.List<int> completed;
		/** 成功完成一次全部成就集合 */
		public System.Collections.Generic.List<int> overed;

		/// <summary>
		/// Copies both collections into new lists. Either argument may be null, which leaves its
		/// list empty.
		/// </summary>
		public RequestAchievementCompleteRe(System.Collections.Generic.ICollection<int> completed, System.Collections.Generic.ICollection<int> overed)
		{
			this.completed=new System.Collections.Generic.List<int>();
			if (completed != null)
				this.completed.AddRange(completed);

			this.overed=new System.Collections.Generic.List<int>();
			if (overed != null)
				this.overed.AddRange(overed);
		}

		public RequestAchievementCompleteRe()
		{
			completed=new System.Collections.Generic.List<int>();

			overed=new System.Collections.Generic.List<int>();
		}

		public void reset()
		{
			completed.Clear();

			overed.Clear();
		}

		public void assign(ref RequestAchievementCompleteRe b)
		{
			completed.Clear();
			if (b.completed != null)
				completed.AddRange(b.completed);

			overed.Clear();
			if (b.overed != null)
				overed.AddRange(b.overed);
		}

		public int Type()
		{
			return RequestAchievementCompleteRe.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
			completed=new System.Collections.Generic.List<int>();

			overed=new System.Collections.Generic.List<int>();
		}

		public static RequestAchievementCompleteRe create()
		{
			RequestAchievementCompleteRe bean=new RequestAchievementCompleteRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (completed != null && completed.Count > 0)
			{
				// The completed list goes under id 1 (tag 7) and the overed list under id 2 (tag
				// 11). Each is written only when non-empty, with its own count and elements.
				s.marshal2((1<<2|3)<<8);
				s.marshalUInt(completed.Count);
				for (int __j = 0; __j < completed.Count; __j++)
				{
					s.marshal(completed[__j]);
				}
			}
			if (overed != null && overed.Count > 0)
			{
				s.marshal2((2<<2|3)<<8);
				s.marshalUInt(overed.Count);
				for (int __j = 0; __j < overed.Count; __j++)
				{
					s.marshal(overed[__j]);
				}
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
				{
					// The same decoding steps as for id 1 follow for overed under id 2, each with
					// its own 65536 capacity cap.
					completed.Clear();
					if (__t != 3)
					{
						s.unmarshalSkipVar(__t);
						break;
					}
					__t = s.unmarshalUInt1();
					if (__t>>3 != 0)
					{
						s.unmarshalSkipVarSub(__t);
						break;
					}
					__t &= 7;
					int __n = s.unmarshalUInt();
					completed.Capacity = __n < 65536 ? __n : 65536;
					for (;__n>0;--__n)
					{
						completed.Add(s.unmarshalIntKV(__t));
					}
					break;
				}
				case 2:
				{
					overed.Clear();
					if (__t != 3)
					{
						s.unmarshalSkipVar(__t);
						break;
					}
					__t = s.unmarshalUInt1();
					if (__t>>3 != 0)
					{
						s.unmarshalSkipVarSub(__t);
						break;
					}
					__t &= 7;
					int __n = s.unmarshalUInt();
					overed.Capacity = __n < 65536 ? __n : 65536;
					for (;__n>0;--__n)
					{
						overed.Add(s.unmarshalIntKV(__t));
					}
					break;
				}
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/**
	 * 向服务器请求领取成就奖励
	 */
	public class RequestAchievementReward : IBean
	{
		/** 向服务器请求领取成就奖励 */
		public const int BEAN_TYPE = 325;
		public int pIndex;
		/**** 玩家领取成就ID列表 */
		public System.Collections.Generic.List<int> achievementIds;

		/// <summary>
		/// Same layout as RequestAchievementComplete, but reType is 0, so no reply type is named by
		/// this bean.
		/// </summary>
		public RequestAchievementReward(System.Collections.Generic.ICollection<int> achievementIds)
		{
			this.achievementIds=new System.Collections.Generic.List<int>();
			if (achievementIds != null)
				this.achievementIds.AddRange(achievementIds);
		}

		public RequestAchievementReward()
		{
			achievementIds=new System.Collections.Generic.List<int>();
		}

		public void reset()
		{
			achievementIds.Clear();
		}

		public void assign(ref RequestAchievementReward b)
		{
			achievementIds.Clear();
			if (b.achievementIds != null)
				achievementIds.AddRange(b.achievementIds);
		}

		public int Type()
		{
			return RequestAchievementReward.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
			achievementIds=new System.Collections.Generic.List<int>();
		}

		public static RequestAchievementReward create()
		{
			RequestAchievementReward bean=new RequestAchievementReward();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (achievementIds != null && achievementIds.Count > 0)
			{
				s.marshal2((1<<2|3)<<8);
				s.marshalUInt(achievementIds.Count);
				for (int __j = 0; __j < achievementIds.Count; __j++)
				{
					s.marshal(achievementIds[__j]);
				}
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
				{
					achievementIds.Clear();
					if (__t != 3)
					{
						s.unmarshalSkipVar(__t);
						break;
					}
					__t = s.unmarshalUInt1();
					if (__t>>3 != 0)
					{
						s.unmarshalSkipVarSub(__t);
						break;
					}
					__t &= 7;
					int __n = s.unmarshalUInt();
					achievementIds.Capacity = __n < 65536 ? __n : 65536;
					for (;__n>0;--__n)
					{
						achievementIds.Add(s.unmarshalIntKV(__t));
					}
					break;
				}
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/**
	 * 领取成就奖励返回
	 */
	public class RequestAchievementRewardRe : IBean
	{
		/** 领取成就奖励返回 */
		public const int BEAN_TYPE = 326;
		public int pIndex;
		/**** 玩家领取成就ID列表 */
		public System.Collections.Generic.List<int> achievementIds;
		/** 错误码，0表示成功。 */
		public int ret;
		/** 本次领取增加的奖励道具 */
		public System.Collections.Generic.List<Award> award;

		/// <summary>
		/// The ids, result code and awards are stored in that order. The ints are copied into a new
		/// list, and the Award entries are added to a new list as they are.
		/// </summary>
		public RequestAchievementRewardRe(System.Collections.Generic.ICollection<int> achievementIds, int ret, System.Collections.Generic.ICollection<Award> award)
		{
			this.achievementIds=new System.Collections.Generic.List<int>();
			if (achievementIds != null)
				this.achievementIds.AddRange(achievementIds);

			this.ret = ret;
			this.award=new System.Collections.Generic.List<Award>();
			if (award != null)
				this.award.AddRange(award);
		}

		public RequestAchievementRewardRe()
		{
			achievementIds=new System.Collections.Generic.List<int>();

			award=new System.Collections.Generic.List<Award>();
		}

		public void reset()
		{
			achievementIds.Clear();

			ret=0;
			award.Clear();
		}

		public void assign(ref RequestAchievementRewardRe b)
		{
			achievementIds.Clear();
			if (b.achievementIds != null)
				achievementIds.AddRange(b.achievementIds);

			// Copies the result code between the two list copies. The awards in b are added to
			// this list by AddRange rather than rebuilt.
			ret=b.ret;
			award.Clear();
			if (b.award != null)
				award.AddRange(b.award);
		}

		public int Type()
		{
			return RequestAchievementRewardRe.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
			achievementIds=new System.Collections.Generic.List<int>();

			award=new System.Collections.Generic.List<Award>();
		}

		public static RequestAchievementRewardRe create()
		{
			RequestAchievementRewardRe bean=new RequestAchievementRewardRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (achievementIds != null && achievementIds.Count > 0)
			{
				s.marshal2((1<<2|3)<<8);
				s.marshalUInt(achievementIds.Count);
				for (int __j = 0; __j < achievementIds.Count; __j++)
				{
					s.marshal(achievementIds[__j]);
				}
			}
			if (ret != 0)
			{
				// ret sits between the two lists at id 2 with kind 0, so the field order on the
				// wire is ids, ret, awards, pIndex.
				s.marshal1(2<<2);
				s.marshal(ret);
			}
			if (award != null && award.Count > 0)
			{
				// Here the low byte is 2 rather than 0: (3<<2|3)<<8|2 gives 0x0F02, marking the
				// elements as nested beans, each written by its own marshal.
				s.marshal2((3<<2|3)<<8|2);
				s.marshalUInt(award.Count);
				for (int __j = 0; __j < award.Count; __j++)
				{
					s.marshal(award[__j]);
				}
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
				{
					achievementIds.Clear();
					if (__t != 3)
					{
						s.unmarshalSkipVar(__t);
						break;
					}
					__t = s.unmarshalUInt1();
					if (__t>>3 != 0)
					{
						s.unmarshalSkipVarSub(__t);
						break;
					}
					__t &= 7;
					int __n = s.unmarshalUInt();
					achievementIds.Capacity = __n < 65536 ? __n : 65536;
					for (;__n>0;--__n)
					{
						achievementIds.Add(s.unmarshalIntKV(__t));
					}
					break;
				}
				case 2:
					ret = s.unmarshalInt(__t);
					break;
				case 3:
				{
					award.Clear();
					if (__t != 3)
					{
						s.unmarshalSkipVar(__t);
						break;
					}
					__t = s.unmarshalUInt1();
					if (__t>>3 != 0)
					{
						s.unmarshalSkipVarSub(__t);
						break;
					}
					__t &= 7;
					int __n = s.unmarshalUInt();
					award.Capacity = __n < 65536 ? __n : 65536;
					for (;__n>0;--__n)
					{
						// Each element decodes into a fresh Award from Award.create, so no two
						// entries share an instance.
						award.Add(s.unmarshalBeanKV(Award.create(), __t));
					}
					break;
				}
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/**
	 * 向服务器请求领取成就奖励分类
	 */
	public class RequestAchievementTypeReward : IBean
	{
		/** 向服务器请求领取成就奖励分类 */
		public const int BEAN_TYPE = 328;
		public int pIndex;
		/**** 成就子分类ID列表 */
		public System.Collections.Generic.List<int> ids;

		/// <summary>
		/// The int list is copied; a null collection yields an empty list.
		/// </summary>
		public RequestAchievementTypeReward(System.Collections.Generic.ICollection<int> ids)
		{
			this.ids=new System.Collections.Generic.List<int>();
			if (ids != null)
				this.ids.AddRange(ids);
		}

		public RequestAchievementTypeReward()
		{
			ids=new System.Collections.Generic.List<int>();
		}

		public void reset()
		{
			ids.Clear();
		}

		public void assign(ref RequestAchievementTypeReward b)
		{
			ids.Clear();
			if (b.ids != null)
				ids.AddRange(b.ids);
		}

		public int Type()
		{
			return RequestAchievementTypeReward.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
			ids=new System.Collections.Generic.List<int>();
		}

		public static RequestAchievementTypeReward create()
		{
			RequestAchievementTypeReward bean=new RequestAchievementTypeReward();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ids != null && ids.Count > 0)
			{
				s.marshal2((1<<2|3)<<8);
				s.marshalUInt(ids.Count);
				for (int __j = 0; __j < ids.Count; __j++)
				{
					s.marshal(ids[__j]);
				}
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
				{
					ids.Clear();
					if (__t != 3)
					{
						s.unmarshalSkipVar(__t);
						break;
					}
					__t = s.unmarshalUInt1();
					if (__t>>3 != 0)
					{
						s.unmarshalSkipVarSub(__t);
						break;
					}
					__t &= 7;
					int __n = s.unmarshalUInt();
					ids.Capacity = __n < 65536 ? __n : 65536;
					for (;__n>0;--__n)
					{
						ids.Add(s.unmarshalIntKV(__t));
					}
					break;
				}
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/**
	 * 领取成就奖励分类返回
	 */
	public class RequestAchievementTypeRewardRe : IBean
	{
		/** 领取成就奖励分类返回 */
		public const int BEAN_TYPE = 329;
		public int pIndex;
		/** 错误码，0表示成功。 */
		public int ret;
		/**** 成就子分类ID列表 */
		public System.Collections.Generic.List<int> ids;
		/** 本次领取增加的奖励道具 */
		public System.Collections.Generic.List<Award> award;

		/// <summary>
		/// Stores ret and copies the ids and awards into new lists, in the order their field ids 1,
		/// 2 and 3 are written.
		/// </summary>
		public RequestAchievementTypeRewardRe(int ret, System.Collections.Generic.ICollection<int> ids, System.Collections.Generic.ICollection<Award> award)
		{
			this.ret = ret;
			this.ids=new System.Collections.Generic.List<int>();
			if (ids != null)
				this.ids.AddRange(ids);

			this.award=new System.Collections.Generic.List<Award>();
			if (award != null)
				this.award.AddRange(award);
		}

		public RequestAchievementTypeRewardRe()
		{
			ids=new System.Collections.Generic.List<int>();

			award=new System.Collections.Generic.List<Award>();
		}

		public void reset()
		{
			ret=0;
			ids.Clear();

			award.Clear();
		}

		public void assign(ref RequestAchievementTypeRewardRe b)
		{
			ret=b.ret;
			ids.Clear();
			if (b.ids != null)
				ids.AddRange(b.ids);

			award.Clear();
			if (b.award != null)
				award.AddRange(b.award);
		}

		public int Type()
		{
			return RequestAchievementTypeRewardRe.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
			ids=new System.Collections.Generic.List<int>();

			award=new System.Collections.Generic.List<Award>();
		}

		public static RequestAchievementTypeRewardRe create()
		{
			RequestAchievementTypeRewardRe bean=new RequestAchievementTypeRewardRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				// The result code comes first here under id 1, whereas RequestAchievementRewardRe
				// puts its list first and ret under id 2.
				s.marshal1(1<<2);
				s.marshal(ret);
			}
			if (ids != null && ids.Count > 0)
			{
				s.marshal2((2<<2|3)<<8);
				s.marshalUInt(ids.Count);
				for (int __j = 0; __j < ids.Count; __j++)
				{
					s.marshal(ids[__j]);
				}
			}
			if (award != null && award.Count > 0)
			{
				// Awards use the same header shape as above: tag 15 for id 3 as a collection, then
				// element kind 2 for nested beans.
				s.marshal2((3<<2|3)<<8|2);
				s.marshalUInt(award.Count);
				for (int __j = 0; __j < award.Count; __j++)
				{
					s.marshal(award[__j]);
				}
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
					ret = s.unmarshalInt(__t);
					break;
				case 2:
				{
					ids.Clear();
					if (__t != 3)
					{
						s.unmarshalSkipVar(__t);
						break;
					}
					__t = s.unmarshalUInt1();
					if (__t>>3 != 0)
					{
						s.unmarshalSkipVarSub(__t);
						break;
					}
					__t &= 7;
					int __n = s.unmarshalUInt();
					ids.Capacity = __n < 65536 ? __n : 65536;
					for (;__n>0;--__n)
					{
						ids.Add(s.unmarshalIntKV(__t));
					}
					break;
				}
				case 3:
				{
					award.Clear();
					if (__t != 3)
					{
						s.unmarshalSkipVar(__t);
						break;
					}
					__t = s.unmarshalUInt1();
					if (__t>>3 != 0)
					{
						s.unmarshalSkipVarSub(__t);
						break;
					}
					__t &= 7;
					int __n = s.unmarshalUInt();
					award.Capacity = __n < 65536 ? __n : 65536;
					for (;__n>0;--__n)
					{
						// The element kind from the subtype byte is passed on, so unmarshalBeanKV
						// reads each Award in the layout the sender used.
						award.Add(s.unmarshalBeanKV(Award.create(), __t));
					}
					break;
				}
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



	/**
	 * 服务器返回恢复暂停的体力
	 */
	public class RequireAPRestore : IBean
	{
		/** 服务器返回恢复暂停的体力 */
		public const int BEAN_TYPE = 221;
		public int pIndex;
		/** 恢复暂停的体力值 */
		public int ap;

		/// <summary>
		/// Bean carrying one int under id 1; ap=0 is not written, and a decoded stream without id 1
		/// leaves ap at its current value, since init does nothing here.
		/// </summary>
		public RequireAPRestore(int ap)
		{
			this.ap = ap;
		}

		public RequireAPRestore()
		{
		}

		public void reset()
		{
			ap=0;
		}

		public void assign(ref RequireAPRestore b)
		{
			ap=b.ap;
		}

		public int Type()
		{
			return RequireAPRestore.BEAN_TYPE;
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
			this.pIndex=pIndex;
		}

		public int maxSize()
		{
			// Reports 256, the smallest bound here, as the bean carries at most two ints.
			return 256;
		}

		public void init()
		{
		}

		public static RequireAPRestore create()
		{
			RequireAPRestore bean=new RequireAPRestore();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ap != 0)
			{
				s.marshal1(1<<2);
				s.marshal(ap);
			}
			if (pIndex != 0)
			{
				s.marshal1(62<<2);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int __u=s.unmarshalUInt1();
				int __t=__u&3;
				switch (__u>>2)
				{
				case 0:
					return s;
				case 1:
					// The kind bits are passed in, so unmarshalInt reads the value as the sender
					// encoded it under tag 4.
					ap = s.unmarshalInt(__t);
					break;
				case 62:
					pIndex = s.unmarshalInt(__t);
					break;
				default:
					s.unmarshalSkipVar(__t);
					break;
				}
			}
		}
	}



}
