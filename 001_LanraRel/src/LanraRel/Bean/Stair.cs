/*
 * Seven IBean message types for the stair feature: buying challenge attempts and the reply, a
 * challenger's details, a finished fight and its score outcome, one fight history entry, and a
 * history request. All seven share one encoding. marshal writes each nonzero or non-empty field as
 * a tag (field id shifted left by two, encoding kind in the low two bits) followed by its value,
 * then ends with marshal1(0). unmarshal calls init(), then reads tags until field id 0, matching
 * ids to fields and skipping unknown ones. Nested RoleInfo and FightTotalDetails beans are created
 * eagerly, filled in place by assign, replaced by init(), and left out of the output when they
 * serialize to fewer than 3 bytes.
 */
using System;

namespace LanraRel.Bean
{
	/// <summary>
	/// 天梯购买挑战次数
	/// </summary>
	public class StairBuyTimes : IBean
	{
		public const int BEAN_TYPE = 957;
		
		/// <summary>
		/// This is the type's only wire field, so an instance with pIndex 0 marshals to the
		/// terminator alone.
		/// </summary>
		public int pIndex;

		public StairBuyTimes()
		{
		}

		public void reset()
		{
		}

		/// <summary>
		/// Empty because the type has no fields besides pIndex, and no assign in this group copies
		/// pIndex.
		/// </summary>
		public void assign(ref StairBuyTimes b)
		{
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
			return 1 << 6;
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
			return 1 << 8;
		}
		
		public void init()
		{
		}
		
		public static StairBuyTimes create()
		{
			StairBuyTimes o = new StairBuyTimes();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != pIndex)
			{
				// Tag 248 (31 << 3) is split by the reader into field 62 with subtype 0.
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		/// <summary>
		/// Only id 62 is recognised. Id 0 returns the same stream so calls can chain, and any other
		/// id is skipped by its subtype.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}

	/// <summary>
	/// 服回购买挑战次数结果
	/// </summary>
	public class StairBuyTimesRe : IBean
	{
		public const int BEAN_TYPE = 958;
		
		public int pIndex;

		public int ret; //返回结果
		public StairBuyTimesRe(int ret)
		{
			this.ret = ret;
		}

		public StairBuyTimesRe()
		{
		}

		public void reset()
		{
			ret = 0;
		}

		public void assign(ref StairBuyTimesRe b)
		{
			ret = b.ret;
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
			return 1 << 6;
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
			return 1 << 8;
		}
		
		public void init()
		{
		}
		
		public static StairBuyTimesRe create()
		{
			StairBuyTimesRe o = new StairBuyTimesRe();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// ret goes out as tag 4 (1 << 2 | 0) only when nonzero, and case 1 reads it back.
			if (0 != ret)
			{
				s.marshal1(1 << 2 | 0);
				s.marshal(ret);
			}
			if (0 != pIndex)
			{
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					ret = s.unmarshalInt(_subtype_);
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}

	/// <summary>
	/// 天梯挑战者信息
	/// </summary>
	public class StairChallengerInfo : IBean
	{
		public const int BEAN_TYPE = 948;
		
		public int pIndex;

		public int score; //天梯分
		public long rivalRid; //对手RoledID
		public int isRobot; //该对手是否机器人
		public Bean.RoleInfo rivalInfo; //对手角色信息
		public long fc; //对手战力
		public string guildName; //对手公会名
		public int winScore; //胜利增加天梯分
		public int winHonor; //胜利增加战公荣誉
		public int loseScore; //失败减少天梯分
		public bool isInShield; //是否在保护期
		public StairChallengerInfo(int score, long rivalRid, int isRobot, Bean.RoleInfo rivalInfo, long fc, string guildName, int winScore, int winHonor, int loseScore, bool isInShield)
		{
			this.score = score;
			this.rivalRid = rivalRid;
			this.isRobot = isRobot;
			// A null rivalInfo argument is replaced by a fresh RoleInfo.
			this.rivalInfo = rivalInfo ?? Bean.RoleInfo.create();
			this.fc = fc;
			// marshal reads guildName.Length without a null check. The constructors, init, reset
			// and assign all store string.Empty in place of null to keep it readable.
			this.guildName = guildName ?? string.Empty;
			this.winScore = winScore;
			this.winHonor = winHonor;
			this.loseScore = loseScore;
			this.isInShield = isInShield;
		}

		public StairChallengerInfo()
		{
			rivalInfo = Bean.RoleInfo.create();
			guildName = string.Empty;
		}

		public void reset()
		{
			score = 0;
			rivalRid = 0L;
			isRobot = 0;
			// Clears the existing RoleInfo in place, so the instance stays the same and only its
			// contents reset.
			rivalInfo.reset();
			fc = 0L;
			guildName = string.Empty;
			winScore = 0;
			winHonor = 0;
			loseScore = 0;
			isInShield = false;
		}

		public void assign(ref StairChallengerInfo b)
		{
			score = b.score;
			rivalRid = b.rivalRid;
			isRobot = b.isRobot;
			// Fills this object's RoleInfo from b's instead of sharing b's instance, so later
			// edits to one do not show in the other.
			rivalInfo.assign(ref b.rivalInfo);
			fc = b.fc;
			guildName = b.guildName ?? string.Empty;
			winScore = b.winScore;
			winHonor = b.winHonor;
			loseScore = b.loseScore;
			isInShield = b.isInShield;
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
			return 1 << 6;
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
			return 1 << 10;
		}
		
		/// <summary>
		/// Installs a new RoleInfo before decoding. A RoleInfo reference taken from this object
		/// before unmarshal is not updated by it.
		/// </summary>
		public void init()
		{
			rivalInfo = Bean.RoleInfo.create();
			guildName = string.Empty;
		}
		
		public static StairChallengerInfo create()
		{
			StairChallengerInfo o = new StairChallengerInfo();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != score)
			{
				s.marshal1(1 << 2 | 0);
				s.marshal(score);
			}
			if (0L != rivalRid)
			{
				s.marshal1(2 << 2 | 0);
				s.marshal(rivalRid);
			}
			if (0 != isRobot)
			{
				s.marshal1(3 << 2 | 0);
				s.marshal(isRobot);
			}
			// Records the stream size so the rivalInfo tag and body can be rolled back if the bean
			// turns out nearly empty.
			int _mpos0_ = s.size();
			// 4 << 2 | 2 = 18, meaning field 4 with subtype 2, which case 4 decodes through
			// unmarshalBean into the RoleInfo that init() created.
			rivalInfo.marshal(s.marshal1(4 << 2 | 2));
			// If fewer than 3 bytes were added, the stream is cut back and field 4 is left out, so
			// the decoded object keeps the fresh RoleInfo from init().
			if (3 > s.size() - _mpos0_)
			{
				s.resize(_mpos0_);
			}
			if (0L != fc)
			{
				s.marshal1(5 << 2 | 0);
				s.marshal(fc);
			}
			if (0 < guildName.Length)
			{
				// 6 << 2 | 1 = 25, meaning field 6 with subtype 1, the kind case 6 passes to
				// unmarshalString. An empty name is not written.
				s.marshal1(6 << 2 | 1);
				s.marshal(guildName);
			}
			if (0 != winScore)
			{
				s.marshal1(7 << 2 | 0);
				s.marshal(winScore);
			}
			if (0 != winHonor)
			{
				s.marshal1(8 << 2 | 0);
				s.marshal(winHonor);
			}
			if (0 != loseScore)
			{
				s.marshal1(9 << 2 | 0);
				s.marshal(loseScore);
			}
			if (isInShield)
			{
				// Only true is written, as tag 40 (10 << 2 | 0) followed directly by 1. false is
				// expressed by leaving field 10 out.
				s.marshal1(10 << 2 | 0).marshal1(1);
			}
			if (0 != pIndex)
			{
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					score = s.unmarshalInt(_subtype_);
				} break;
				case 2: {
					rivalRid = s.unmarshalLong(_subtype_);
				} break;
				case 3: {
					isRobot = s.unmarshalInt(_subtype_);
				} break;
				case 4: {
					s.unmarshalBean(rivalInfo, _subtype_);
				} break;
				case 5: {
					fc = s.unmarshalLong(_subtype_);
				} break;
				case 6: {
					guildName = s.unmarshalString(_subtype_);
				} break;
				case 7: {
					winScore = s.unmarshalInt(_subtype_);
				} break;
				case 8: {
					winHonor = s.unmarshalInt(_subtype_);
				} break;
				case 9: {
					loseScore = s.unmarshalInt(_subtype_);
				} break;
				case 10: {
					// Any nonzero int decodes as true, so the 1 written by marshal reads back as
					// true.
					isInShield = 0 != s.unmarshalInt(_subtype_);
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}

	/// <summary>
	/// 完成天梯挑战
	/// </summary>
	public class StairCompleteFight : IBean
	{
		public const int BEAN_TYPE = 951;
		
		public int pIndex;

		public int result; //对战结果 1胜利 2失败
		public long rivalRid;
		public Bean.FightTotalDetails fightDetails; //详细战斗信息
		public StairCompleteFight(int result, long rivalRid, Bean.FightTotalDetails fightDetails)
		{
			this.result = result;
			this.rivalRid = rivalRid;
			// A null fightDetails argument is replaced by a new empty FightTotalDetails.
			this.fightDetails = fightDetails ?? Bean.FightTotalDetails.create();
		}

		public StairCompleteFight()
		{
			fightDetails = Bean.FightTotalDetails.create();
		}

		public void reset()
		{
			result = 0;
			rivalRid = 0L;
			fightDetails.reset();
		}

		public void assign(ref StairCompleteFight b)
		{
			result = b.result;
			rivalRid = b.rivalRid;
			// fightDetails is filled in place from b's, so callers keeping a reference to it see
			// the copied values.
			fightDetails.assign(ref b.fightDetails);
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
			return 1 << 6;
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
			return 1 << 10;
		}
		
		public void init()
		{
			fightDetails = Bean.FightTotalDetails.create();
		}
		
		public static StairCompleteFight create()
		{
			StairCompleteFight o = new StairCompleteFight();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != result)
			{
				s.marshal1(1 << 2 | 0);
				s.marshal(result);
			}
			if (0L != rivalRid)
			{
				s.marshal1(2 << 2 | 0);
				s.marshal(rivalRid);
			}
			int _mpos0_ = s.size();
			// 30 << 2 | 2 = 122, meaning field 30 with subtype 2, read back by case 30. Ids need
			// not be contiguous, because the reader matches by value.
			fightDetails.marshal(s.marshal1(30 << 2 | 2));
			// Fewer than 3 added bytes means the stream is cut back and fightDetails is omitted.
			// unmarshal then keeps the new instance from init().
			if (3 > s.size() - _mpos0_)
			{
				s.resize(_mpos0_);
			}
			if (0 != pIndex)
			{
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					result = s.unmarshalInt(_subtype_);
				} break;
				case 2: {
					rivalRid = s.unmarshalLong(_subtype_);
				} break;
				case 30: {
					s.unmarshalBean(fightDetails, _subtype_);
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}

	/// <summary>
	/// 服回挑战结果
	/// </summary>
	public class StairCompleteFightRe : IBean
	{
		public const int BEAN_TYPE = 952;
		
		public int pIndex;

		public int ret;
		public int oldScore; //挑战者变化前分数
		public int newScore; //挑战者变化后分数
		public int oldScoreRival; //挑战失败玩家变化前分数
		public int newScoreRival; //挑战失败玩家变化后分数
		public int robHonor; //抢夺军团荣耀
		public int isRevenge; //是否复仇
		public int oldSegLevel; //旧段位
		public int newSegLevel; //新段位 为0表示无变化
		public StairCompleteFightRe(int ret, int oldScore, int newScore, int oldScoreRival, int newScoreRival, int robHonor, int isRevenge, int oldSegLevel, int newSegLevel)
		{
			this.ret = ret;
			this.oldScore = oldScore;
			this.newScore = newScore;
			this.oldScoreRival = oldScoreRival;
			this.newScoreRival = newScoreRival;
			this.robHonor = robHonor;
			this.isRevenge = isRevenge;
			this.oldSegLevel = oldSegLevel;
			this.newSegLevel = newSegLevel;
		}

		public StairCompleteFightRe()
		{
		}

		public void reset()
		{
			ret = 0;
			oldScore = 0;
			newScore = 0;
			oldScoreRival = 0;
			newScoreRival = 0;
			robHonor = 0;
			isRevenge = 0;
			oldSegLevel = 0;
			newSegLevel = 0;
		}

		public void assign(ref StairCompleteFightRe b)
		{
			ret = b.ret;
			oldScore = b.oldScore;
			newScore = b.newScore;
			oldScoreRival = b.oldScoreRival;
			newScoreRival = b.newScoreRival;
			robHonor = b.robHonor;
			isRevenge = b.isRevenge;
			oldSegLevel = b.oldSegLevel;
			newSegLevel = b.newSegLevel;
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
			return 1 << 6;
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
			return 1 << 8;
		}
		
		public void init()
		{
		}
		
		public static StairCompleteFightRe create()
		{
			StairCompleteFightRe o = new StairCompleteFightRe();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != ret)
			{
				s.marshal1(1 << 2 | 0);
				s.marshal(ret);
			}
			// Field ids do not follow declaration order. oldScore is id 5 and newScore id 2, and
			// the rival pair uses 6 and 3. unmarshal uses the same ids, so any change here must be
			// mirrored there or values land in the wrong fields.
			if (0 != oldScore)
			{
				s.marshal1(5 << 2 | 0);
				s.marshal(oldScore);
			}
			if (0 != newScore)
			{
				s.marshal1(2 << 2 | 0);
				s.marshal(newScore);
			}
			if (0 != oldScoreRival)
			{
				s.marshal1(6 << 2 | 0);
				s.marshal(oldScoreRival);
			}
			if (0 != newScoreRival)
			{
				s.marshal1(3 << 2 | 0);
				s.marshal(newScoreRival);
			}
			if (0 != robHonor)
			{
				s.marshal1(4 << 2 | 0);
				s.marshal(robHonor);
			}
			if (0 != isRevenge)
			{
				s.marshal1(7 << 2 | 0);
				s.marshal(isRevenge);
			}
			if (0 != oldSegLevel)
			{
				s.marshal1(8 << 2 | 0);
				s.marshal(oldSegLevel);
			}
			if (0 != newSegLevel)
			{
				s.marshal1(9 << 2 | 0);
				s.marshal(newSegLevel);
			}
			if (0 != pIndex)
			{
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					ret = s.unmarshalInt(_subtype_);
				} break;
				// Cases follow field order rather than id order. The switch matches by value, so
				// the order has no effect on decoding.
				case 5: {
					oldScore = s.unmarshalInt(_subtype_);
				} break;
				case 2: {
					newScore = s.unmarshalInt(_subtype_);
				} break;
				case 6: {
					oldScoreRival = s.unmarshalInt(_subtype_);
				} break;
				case 3: {
					newScoreRival = s.unmarshalInt(_subtype_);
				} break;
				case 4: {
					robHonor = s.unmarshalInt(_subtype_);
				} break;
				case 7: {
					isRevenge = s.unmarshalInt(_subtype_);
				} break;
				case 8: {
					oldSegLevel = s.unmarshalInt(_subtype_);
				} break;
				case 9: {
					newSegLevel = s.unmarshalInt(_subtype_);
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}

	/// <summary>
	/// 天梯挑战记录
	/// </summary>
	public class StairFightHistory : IBean
	{
		public const int BEAN_TYPE = 945;
		
		public int pIndex;

		public Bean.RoleInfo rivalInfo; //对手信息
		public string guildName; //对手公会名字
		public long challengeTimeMs; //挑战时间
		public int oldScore; //旧分数
		public int newScore; //新分数
		public int challengeResult; //挑战结果 1挑战成功-我方胜利 2挑战失败-我方失败
		public int revengeState; //复仇状态 0不是复仇战 1复仇未完成 2复仇已完成
		public long fc; //对手战力
		public long rivalRid; //对手RID
		public int robHonor; //荣耀强占
		public StairFightHistory(Bean.RoleInfo rivalInfo, string guildName, long challengeTimeMs, int oldScore, int newScore, int challengeResult, int revengeState, long fc, long rivalRid, int robHonor)
		{
			// A null rivalInfo argument is replaced by a fresh RoleInfo.
			this.rivalInfo = rivalInfo ?? Bean.RoleInfo.create();
			this.guildName = guildName ?? string.Empty;
			this.challengeTimeMs = challengeTimeMs;
			this.oldScore = oldScore;
			this.newScore = newScore;
			this.challengeResult = challengeResult;
			this.revengeState = revengeState;
			this.fc = fc;
			this.rivalRid = rivalRid;
			this.robHonor = robHonor;
		}

		public StairFightHistory()
		{
			rivalInfo = Bean.RoleInfo.create();
			guildName = string.Empty;
		}

		public void reset()
		{
			rivalInfo.reset();
			guildName = string.Empty;
			challengeTimeMs = 0L;
			oldScore = 0;
			newScore = 0;
			challengeResult = 0;
			revengeState = 0;
			fc = 0L;
			rivalRid = 0L;
			robHonor = 0;
		}

		public void assign(ref StairFightHistory b)
		{
			rivalInfo.assign(ref b.rivalInfo);
			// A null guildName on b is stored as empty, keeping the non-null state that marshal
			// relies on when it reads Length.
			guildName = b.guildName ?? string.Empty;
			challengeTimeMs = b.challengeTimeMs;
			oldScore = b.oldScore;
			newScore = b.newScore;
			challengeResult = b.challengeResult;
			revengeState = b.revengeState;
			fc = b.fc;
			rivalRid = b.rivalRid;
			robHonor = b.robHonor;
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
			return 1 << 6;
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
			// 10 << 10 is 10240, ten times the 1 << 10 (1024) returned by StairChallengerInfo,
			// which also carries a RoleInfo and a guild name.
			return 10 << 10;
		}
		
		public void init()
		{
			rivalInfo = Bean.RoleInfo.create();
			guildName = string.Empty;
		}
		
		public static StairFightHistory create()
		{
			StairFightHistory o = new StairFightHistory();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// rivalInfo is written first as field 1 (tag 6 = 1 << 2 | 2). The same under-3-bytes
			// rollback drops it when the RoleInfo adds almost nothing.
			int _mpos0_ = s.size();
			rivalInfo.marshal(s.marshal1(1 << 2 | 2));
			if (3 > s.size() - _mpos0_)
			{
				s.resize(_mpos0_);
			}
			// 2 << 2 | 1 = 9 marks field 2 as a string for case 2. An empty guildName is not
			// written.
			if (0 < guildName.Length)
			{
				s.marshal1(2 << 2 | 1);
				s.marshal(guildName);
			}
			if (0L != challengeTimeMs)
			{
				s.marshal1(3 << 2 | 0);
				s.marshal(challengeTimeMs);
			}
			if (0 != oldScore)
			{
				s.marshal1(4 << 2 | 0);
				s.marshal(oldScore);
			}
			if (0 != newScore)
			{
				s.marshal1(5 << 2 | 0);
				s.marshal(newScore);
			}
			if (0 != challengeResult)
			{
				s.marshal1(6 << 2 | 0);
				s.marshal(challengeResult);
			}
			if (0 != revengeState)
			{
				s.marshal1(7 << 2 | 0);
				s.marshal(revengeState);
			}
			if (0L != fc)
			{
				s.marshal1(8 << 2 | 0);
				s.marshal(fc);
			}
			if (0L != rivalRid)
			{
				s.marshal1(9 << 2 | 0);
				s.marshal(rivalRid);
			}
			if (0 != robHonor)
			{
				s.marshal1(10 << 2 | 0);
				s.marshal(robHonor);
			}
			if (0 != pIndex)
			{
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					s.unmarshalBean(rivalInfo, _subtype_);
				} break;
				case 2: {
					guildName = s.unmarshalString(_subtype_);
				} break;
				case 3: {
					challengeTimeMs = s.unmarshalLong(_subtype_);
				} break;
				case 4: {
					oldScore = s.unmarshalInt(_subtype_);
				} break;
				case 5: {
					newScore = s.unmarshalInt(_subtype_);
				} break;
				case 6: {
					challengeResult = s.unmarshalInt(_subtype_);
				} break;
				case 7: {
					revengeState = s.unmarshalInt(_subtype_);
				} break;
				case 8: {
					fc = s.unmarshalLong(_subtype_);
				} break;
				case 9: {
					rivalRid = s.unmarshalLong(_subtype_);
				} break;
				case 10: {
					robHonor = s.unmarshalInt(_subtype_);
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}

	/// <summary>
	/// 请求挑战记录
	/// </summary>
	public class StairGetHistory : IBean
	{
		public const int BEAN_TYPE = 943;
		
		public int pIndex;

		public int clientVersion;
		public StairGetHistory(int clientVersion)
		{
			this.clientVersion = clientVersion;
		}

		public StairGetHistory()
		{
		}

		public void reset()
		{
			clientVersion = 0;
		}

		public void assign(ref StairGetHistory b)
		{
			clientVersion = b.clientVersion;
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
			return 1 << 6;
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
			return 1 << 10;
		}
		
		public void init()
		{
		}
		
		public static StairGetHistory create()
		{
			StairGetHistory o = new StairGetHistory();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// clientVersion 0 is not sent. Only a nonzero value produces tag 4 followed by the
			// value.
			if (0 != clientVersion)
			{
				s.marshal1(1 << 2 | 0);
				s.marshal(clientVersion);
			}
			if (0 != pIndex)
			{
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() is empty for this type, so unmarshal assigns only the fields that appear in
			// the stream.
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					clientVersion = s.unmarshalInt(_subtype_);
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}
}
