/*
 * Carries a guild's full profile through an OctetsStream: scalars, four strings, two lists of
 * longs and four sub-beans (GuildTech, GuildShop, GuildVault, GuildFamC). marshal writes each
 * field with a head byte equal to the field id times four plus a kind: 0 for numbers, 1 for
 * strings, 2 for beans, 3 for containers. It omits zeros, empty strings, empty lists and sub-beans
 * that write almost nothing, and ends with a 0 byte. unmarshal calls init so strings, lists and
 * sub-beans start fresh, then dispatches on head >> 2 until it reads the 0. The constructors and
 * init keep every reference field non-null, which marshal depends on when it reads .Length and
 * calls the sub-beans.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GetGuildBasicInfoRe : IBean
	{
#region beantype
		public const int BEAN_TYPE = 288;
#endregion
		public int pIndex;
		public long guildId;
		public string guildName;
		public int level;
		public long lastUpTime;
		public string announcement;
		public string leaderName;
		public int curMemberNum;
		public int maxMemberNum;
		public int prosperity;
		public long fund;
		public int rank;
		public bool isSelf;
		public long inviteVersion;
		public long applyVersion;
		public long logoVersion;
		public int applyConfig;
		public string declaration;
		public long leaderRid;
		public List<long> viceLeaders;
		public int score;
		public int logo1;
		public int logo2;
		public GuildTech tech;
		public GuildShop shop;
		public GuildVault vault;
		public GuildFamC fam;
		public long lastGuildWelfareTime;
		public List<long> elites;
		public long totalRobFund;
		public long eventBattleVersion;
		public long netFund;
		public long towerDamage;
		public long leaderLoginTime;
		public long viceleaderLoginTime;

		/// <summary>
		/// The two lists are built new and filled from the given collections, so later changes to
		/// the caller's collections do not show up here. A null collection gives an empty list.
		/// </summary>
		public GetGuildBasicInfoRe(long guildId, string guildName, int level, long lastUpTime, string announcement, string leaderName, int curMemberNum, int maxMemberNum, int prosperity, long fund, int rank, bool isSelf, long inviteVersion, long applyVersion, long logoVersion, int applyConfig, string declaration, long leaderRid, ICollection<long> viceLeaders, int score, int logo1, int logo2, GuildTech tech, GuildShop shop, GuildVault vault, GuildFamC fam, long lastGuildWelfareTime, ICollection<long> elites, long totalRobFund, long eventBattleVersion, long netFund, long towerDamage, long leaderLoginTime, long viceleaderLoginTime){
			this.guildId = guildId;
			// Null strings become empty, because marshal reads guildName.Length and the other
			// string lengths without a null check.
			this.guildName = guildName ?? string.Empty;
			this.level = level;
			this.lastUpTime = lastUpTime;
			this.announcement = announcement ?? string.Empty;
			this.leaderName = leaderName ?? string.Empty;
			this.curMemberNum = curMemberNum;
			this.maxMemberNum = maxMemberNum;
			this.prosperity = prosperity;
			this.fund = fund;
			this.rank = rank;
			this.isSelf = isSelf;
			this.inviteVersion = inviteVersion;
			this.applyVersion = applyVersion;
			this.logoVersion = logoVersion;
			this.applyConfig = applyConfig;
			this.declaration = declaration ?? string.Empty;
			this.leaderRid = leaderRid;
			this.viceLeaders = new List<long>();
			if (viceLeaders != null)
				this.viceLeaders.AddRange(viceLeaders);
			this.score = score;
			this.logo1 = logo1;
			this.logo2 = logo2;
			// The incoming sub-beans are stored as given. A null tech, shop, vault or fam
			// becomes a fresh empty instance.
			this.tech = tech ?? GuildTech.create();
			this.shop = shop ?? GuildShop.create();
			this.vault = vault ?? GuildVault.create();
			this.fam = fam ?? GuildFamC.create();
			this.lastGuildWelfareTime = lastGuildWelfareTime;
			this.elites = new List<long>();
			if (elites != null)
				this.elites.AddRange(elites);
			this.totalRobFund = totalRobFund;
			this.eventBattleVersion = eventBattleVersion;
			this.netFund = netFund;
			this.towerDamage = towerDamage;
			this.leaderLoginTime = leaderLoginTime;
			this.viceleaderLoginTime = viceleaderLoginTime;
		}

		/// <summary>
		/// Sets up the same non-null reference fields as init, so a fresh instance can be
		/// marshalled at once.
		/// </summary>
		public GetGuildBasicInfoRe(){
			guildName = string.Empty;
			announcement = string.Empty;
			leaderName = string.Empty;
			declaration = string.Empty;
			viceLeaders = new List<long>();
			tech = GuildTech.create();
			shop = GuildShop.create();
			vault = GuildVault.create();
			fam = GuildFamC.create();
			elites = new List<long>();
		}

		/// <summary>
		/// Clears the lists and resets the existing sub-bean instances in place rather than
		/// replacing them. pIndex is not touched.
		/// </summary>
		public void reset(){
			guildId = 0L;
			guildName = string.Empty;
			level = 0;
			lastUpTime = 0L;
			announcement = string.Empty;
			leaderName = string.Empty;
			curMemberNum = 0;
			maxMemberNum = 0;
			prosperity = 0;
			fund = 0L;
			rank = 0;
			isSelf = false;
			inviteVersion = 0L;
			applyVersion = 0L;
			logoVersion = 0L;
			applyConfig = 0;
			declaration = string.Empty;
			leaderRid = 0L;
			viceLeaders.Clear();
			score = 0;
			logo1 = 0;
			logo2 = 0;
			tech.reset();
			shop.reset();
			vault.reset();
			fam.reset();
			lastGuildWelfareTime = 0L;
			elites.Clear();
			totalRobFund = 0L;
			eventBattleVersion = 0L;
			netFund = 0L;
			towerDamage = 0L;
			leaderLoginTime = 0L;
			viceleaderLoginTime = 0L;
		}

		/// <summary>
		/// Every field except pIndex is copied from b, and null strings or lists in b become empty
		/// values here.
		/// </summary>
		public void assign(ref GetGuildBasicInfoRe b){
			guildId = b.guildId;
			guildName = b.guildName ?? string.Empty;
			level = b.level;
			lastUpTime = b.lastUpTime;
			announcement = b.announcement ?? string.Empty;
			leaderName = b.leaderName ?? string.Empty;
			curMemberNum = b.curMemberNum;
			maxMemberNum = b.maxMemberNum;
			prosperity = b.prosperity;
			fund = b.fund;
			rank = b.rank;
			isSelf = b.isSelf;
			inviteVersion = b.inviteVersion;
			applyVersion = b.applyVersion;
			logoVersion = b.logoVersion;
			applyConfig = b.applyConfig;
			declaration = b.declaration ?? string.Empty;
			leaderRid = b.leaderRid;
			viceLeaders.Clear();
			if (b.viceLeaders != null)
				viceLeaders.AddRange(b.viceLeaders);
			score = b.score;
			logo1 = b.logo1;
			logo2 = b.logo2;
			// b's sub-beans are passed to the assign methods of this object's own instances rather
			// than having their references taken.
			tech.assign(ref b.tech);
			shop.assign(ref b.shop);
			vault.assign(ref b.vault);
			fam.assign(ref b.fam);
			lastGuildWelfareTime = b.lastGuildWelfareTime;
			elites.Clear();
			if (b.elites != null)
				elites.AddRange(b.elites);
			totalRobFund = b.totalRobFund;
			eventBattleVersion = b.eventBattleVersion;
			netFund = b.netFund;
			towerDamage = b.towerDamage;
			leaderLoginTime = b.leaderLoginTime;
			viceleaderLoginTime = b.viceleaderLoginTime;
		}

		public int Type(){
			return BEAN_TYPE;
		}

		public int reType(){
			return 0;
		}

		public int initSize(){
			return 64;
		}

		public int getPIndex(){
			return pIndex;
		}

		public void setPIndex(int pIndex){
			this.pIndex = pIndex;
		}

		public int maxSize(){
			return 1024;
		}

		/// <summary>
		/// Replaces the strings, lists and sub-beans with new empty ones but leaves the numeric and
		/// bool fields as they were, so unmarshal only resets what it must allocate.
		/// </summary>
		public void init(){
			guildName = string.Empty;
			announcement = string.Empty;
			leaderName = string.Empty;
			declaration = string.Empty;
			viceLeaders = new List<long>();
			tech = GuildTech.create();
			shop = GuildShop.create();
			vault = GuildVault.create();
			fam = GuildFamC.create();
			elites = new List<long>();
		}

		public static GetGuildBasicInfoRe create(){
			GetGuildBasicInfoRe _ = new GetGuildBasicInfoRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream s){
			// guildId is field 2 (head 8); no field 1 is written or read by this bean.
			if (guildId != 0L)
				s.marshal1(8).marshal(guildId);
			// Empty strings are not written, and unmarshal's init already gives them the empty
			// value, so they decode the same.
			if (guildName.Length > 0)
				s.marshal1(13).marshal(guildName);
			if (level != 0)
				s.marshal1(16).marshal(level);
			if (lastUpTime != 0L)
				s.marshal1(20).marshal(lastUpTime);
			if (announcement.Length > 0)
				s.marshal1(25).marshal(announcement);
			if (leaderName.Length > 0)
				s.marshal1(29).marshal(leaderName);
			if (curMemberNum != 0)
				s.marshal1(32).marshal(curMemberNum);
			if (maxMemberNum != 0)
				s.marshal1(36).marshal(maxMemberNum);
			if (prosperity != 0)
				s.marshal1(40).marshal(prosperity);
			if (fund != 0L)
				s.marshal1(44).marshal(fund);
			if (rank != 0)
				s.marshal1(48).marshal(rank);
			// isSelf goes out as field 13 with kind 0 and the one-byte value 1, only when true.
			// unmarshal turns any nonzero value back into true.
			if (isSelf)
				s.marshal1(52).marshal1(1);
			if (inviteVersion != 0L)
				s.marshal1(56).marshal(inviteVersion);
			if (applyVersion != 0L)
				s.marshal1(60).marshal(applyVersion);
			// Head 68 is field 17; field id 16 is not used by this bean.
			if (logoVersion != 0L)
				s.marshal1(68).marshal(logoVersion);
			if (applyConfig != 0)
				s.marshal1(72).marshal(applyConfig);
			if (declaration.Length > 0)
				s.marshal1(77).marshal(declaration);
			if (leaderRid != 0L)
				s.marshal1(80).marshal(leaderRid);
			if (viceLeaders != null && viceLeaders.Count > 0){
				// 22272 is 0x5700. The head 0x57 is field 21 with kind 3, and element kind 0 marks
				// plain long values.
				s.marshal2(22272).marshalUInt(viceLeaders.Count);
				for(int i0 = 0; i0 < viceLeaders.Count; i0++){
					s.marshal(viceLeaders[i0]);
				}
			}
			if (score != 0)
				s.marshal1(88).marshal(score);
			if (logo1 != 0)
				s.marshal1(92).marshal(logo1);
			if (logo2 != 0)
				s.marshal1(96).marshal(logo2);
			{
				// The head byte and the sub-bean are written first, then removed again if together
				// they added at most two bytes. For example, an 0x66 head plus a single byte from
				// tech adds 2 bytes, so the stream is cut back to oldsize and field 25 is not
				// sent. The reader then keeps the empty sub-bean made by init.
				int oldsize = s.size();
				tech.marshal(s.marshal1(102));
				if (s.size() - oldsize <= 2)
					s.resize(oldsize);
			}
			{
				int oldsize = s.size();
				shop.marshal(s.marshal1(106));
				if (s.size() - oldsize <= 2)
					s.resize(oldsize);
			}
			{
				int oldsize = s.size();
				vault.marshal(s.marshal1(110));
				if (s.size() - oldsize <= 2)
					s.resize(oldsize);
			}
			{
				int oldsize = s.size();
				fam.marshal(s.marshal1(114));
				if (s.size() - oldsize <= 2)
					s.resize(oldsize);
			}
			if (lastGuildWelfareTime != 0L)
				s.marshal1(120).marshal(lastGuildWelfareTime);
			if (elites != null && elites.Count > 0){
				// 32512 is 0x7F00: head 0x7F is field 31 with kind 3, followed by element kind 0.
				// Field id 29, which would come before lastGuildWelfareTime's 30, is unused.
				s.marshal2(32512).marshalUInt(elites.Count);
				for(int i0 = 0; i0 < elites.Count; i0++){
					s.marshal(elites[i0]);
				}
			}
			// Head 132 is field 33; field id 32 is skipped, like 1, 16 and 29.
			if (totalRobFund != 0L)
				s.marshal1(132).marshal(totalRobFund);
			if (eventBattleVersion != 0L)
				s.marshal1(136).marshal(eventBattleVersion);
			if (netFund != 0L)
				s.marshal1(140).marshal(netFund);
			if (towerDamage != 0L)
				s.marshal1(144).marshal(towerDamage);
			if (leaderLoginTime != 0L)
				s.marshal1(148).marshal(leaderLoginTime);
			if (viceleaderLoginTime != 0L)
				s.marshal1(152).marshal(viceleaderLoginTime);
			if (pIndex != 0)
				s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		/// <summary>
		/// init runs first so that the lists are empty and the sub-beans are new before any field
		/// is read. Value fields are overwritten only when their field appears.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s){
			init();
			for(;;){
				int head = s.unmarshalUInt1();
				int type = head & 3;
				switch(head >> 2){
				case 0: return s;
				case 2:  // type=8;
					guildId = s.unmarshalLong(type);
					break;
				case 3:  // type=13;
					guildName = s.unmarshalString(type);
					break;
				case 4:  // type=16;
					level = s.unmarshalInt(type);
					break;
				case 5:  // type=20;
					lastUpTime = s.unmarshalLong(type);
					break;
				case 6:  // type=25;
					announcement = s.unmarshalString(type);
					break;
				case 7:  // type=29;
					leaderName = s.unmarshalString(type);
					break;
				case 8:  // type=32;
					curMemberNum = s.unmarshalInt(type);
					break;
				case 9:  // type=36;
					maxMemberNum = s.unmarshalInt(type);
					break;
				case 10:  // type=40;
					prosperity = s.unmarshalInt(type);
					break;
				case 11:  // type=44;
					fund = s.unmarshalLong(type);
					break;
				case 12:  // type=48;
					rank = s.unmarshalInt(type);
					break;
				case 13:  // type=52;
					// Any nonzero value decodes as true, not only the 1 that marshal writes.
					isSelf = s.unmarshalInt(type) != 0;
					break;
				case 14:  // type=56;
					inviteVersion = s.unmarshalLong(type);
					break;
				case 15:  // type=60;
					applyVersion = s.unmarshalLong(type);
					break;
				case 17:  // type=68;
					logoVersion = s.unmarshalLong(type);
					break;
				case 18:  // type=72;
					applyConfig = s.unmarshalInt(type);
					break;
				case 19:  // type=77;
					declaration = s.unmarshalString(type);
					break;
				case 20:  // type=80;
					leaderRid = s.unmarshalLong(type);
					break;
				case 21:  // type=87;
					viceLeaders.Clear();
					// viceLeaders was cleared above, so a field 21 that is not a plain container
					// of kind-0 elements leaves it empty.
					if (type != 3){
						s.unmarshalSkipVar(type);
						break;
					}
					type = s.unmarshalUInt1();
					if ((type >> 3) != 0){
						s.unmarshalSkipVarSub(type);
						break;
					}
					type &= 7;
					int size0 = s.unmarshalUInt();
					// The capacity is capped at 65536 as a preallocation limit only; the loop
					// reads every one of the size0 values.
					if (size0 >= 65536)
					viceLeaders.Capacity = 65536;
					else
					viceLeaders.Capacity = size0;
					for(; size0 > 0; size0--){
						viceLeaders.Add(s.unmarshalLongKV(type));
					}
					break;
				case 22:  // type=88;
					score = s.unmarshalInt(type);
					break;
				case 23:  // type=92;
					logo1 = s.unmarshalInt(type);
					break;
				case 24:  // type=96;
					logo2 = s.unmarshalInt(type);
					break;
				case 25:  // type=102;
					// Decodes into the tech instance that init just created, so an absent field 25
					// leaves tech as a new empty GuildTech.
					s.unmarshalBean(tech, type);
					break;
				case 26:  // type=106;
					s.unmarshalBean(shop, type);
					break;
				case 27:  // type=110;
					s.unmarshalBean(vault, type);
					break;
				case 28:  // type=114;
					s.unmarshalBean(fam, type);
					break;
				case 30:  // type=120;
					lastGuildWelfareTime = s.unmarshalLong(type);
					break;
				case 31:  // type=127;
					elites.Clear();
					if (type != 3){
						s.unmarshalSkipVar(type);
						break;
					}
					type = s.unmarshalUInt1();
					if ((type >> 3) != 0){
						s.unmarshalSkipVarSub(type);
						break;
					}
					type &= 7;
					int size1 = s.unmarshalUInt();
					// As with viceLeaders, only the preallocation is capped; all size1 entries are
					// read.
					if (size1 >= 65536)
					elites.Capacity = 65536;
					else
					elites.Capacity = size1;
					for(; size1 > 0; size1--){
						elites.Add(s.unmarshalLongKV(type));
					}
					break;
				case 33:  // type=132;
					totalRobFund = s.unmarshalLong(type);
					break;
				case 34:  // type=136;
					eventBattleVersion = s.unmarshalLong(type);
					break;
				case 35:  // type=140;
					netFund = s.unmarshalLong(type);
					break;
				case 36:  // type=144;
					towerDamage = s.unmarshalLong(type);
					break;
				case 37:  // type=148;
					leaderLoginTime = s.unmarshalLong(type);
					break;
				case 38:  // type=152;
					viceleaderLoginTime = s.unmarshalLong(type);
					break;
				case 62:  // type=248;
					pIndex = s.unmarshalInt(type);
					break;
				// Ids with no case, including 1, 16, 29 and 32, are skipped by their kind so that
				// decoding stays aligned.
				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
