/*
 * Holds one expedition role-info record and converts it to and from an OctetsStream as a run of
 * tagged fields ended by a zero byte. Each header byte packs a field tag in its upper six bits and
 * a wire type in its low two bits, so marshal and unmarshal must agree on the tags: passIndex is
 * tag 1, stageAidKit is tag 20 and pIndex is tag 62. Zero scalars and empty lists are left out on
 * write, and the reader leaves such fields as they were. Each constructor and init leave the four
 * lists non-null, which reset and assign rely on when they call Clear.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionGetRoleInfoRe : IBean
{
	public const int BEAN_TYPE = 492;
	public int pIndex; // index of protocol queue
	
	public int passIndex; /* 当前关卡 */
	public int getAwardIndex; /* 领取奖励关卡 */
	public int failed; /* 是否失败 */
	public int selfHp; /* 自己的hp值*/
	public int selfMp; /* 自己的mp值 */
	public int aidKit; /* 救护值 */
	public List<ExpeditionRoleDetails> teamMembers; /* 队伍信息 */
	public List<ExpeditionRoleDetails> fightMembers; /* 战斗信息 */
	public List<int> noFightValues; /* 未出战英雄战力信息 */
	public int selfFightValues; /* 玩家自己战力值 */
	public int teamOk; /* 自动组队是否成功 */
	public List<int> difficultys; /* 难度信息 */
	public int passDifficulty; /* 通关难度信息 */
	public int fails; /* 失败次数 */
	public int stageAidKit; /* 当前关卡的救护值 */
	
	/// <summary>
	/// Copies each incoming collection into a new list, so later changes to the caller's collection
	/// do not reach this object; a null collection gives an empty list.
	/// </summary>
	public ExpeditionGetRoleInfoRe(int passIndex, int getAwardIndex, int failed, int selfHp, int selfMp, int aidKit, ICollection<ExpeditionRoleDetails> teamMembers, ICollection<ExpeditionRoleDetails> fightMembers, ICollection<int> noFightValues, int selfFightValues, int teamOk, ICollection<int> difficultys, int passDifficulty, int fails, int stageAidKit)
	{
		this.passIndex = passIndex;
		this.getAwardIndex = getAwardIndex;
		this.failed = failed;
		this.selfHp = selfHp;
		this.selfMp = selfMp;
		this.aidKit = aidKit;
		this.teamMembers = new List<ExpeditionRoleDetails>();
		if (teamMembers != null)
		{
			this.teamMembers.AddRange(teamMembers);
		}
		this.fightMembers = new List<ExpeditionRoleDetails>();
		if (fightMembers != null)
		{
			this.fightMembers.AddRange(fightMembers);
		}
		this.noFightValues = new List<int>();
		if (noFightValues != null)
		{
			this.noFightValues.AddRange(noFightValues);
		}
		this.selfFightValues = selfFightValues;
		this.teamOk = teamOk;
		this.difficultys = new List<int>();
		if (difficultys != null)
		{
			this.difficultys.AddRange(difficultys);
		}
		this.passDifficulty = passDifficulty;
		this.fails = fails;
		this.stageAidKit = stageAidKit;
	}
	
	/// <summary>
	/// Creates empty lists so reset and assign can clear and refill them without null checks.
	/// </summary>
	public ExpeditionGetRoleInfoRe()
	{
		teamMembers = new List<ExpeditionRoleDetails>();
		fightMembers = new List<ExpeditionRoleDetails>();
		noFightValues = new List<int>();
		difficultys = new List<int>();
	}
	
	
	/// <summary>
	/// Zeroes every field except pIndex and empties the lists in place instead of replacing them.
	/// </summary>
	public void reset()
	{
		passIndex = 0;
		getAwardIndex = 0;
		failed = 0;
		selfHp = 0;
		selfMp = 0;
		aidKit = 0;
		teamMembers.Clear();
		fightMembers.Clear();
		noFightValues.Clear();
		selfFightValues = 0;
		teamOk = 0;
		difficultys.Clear();
		passDifficulty = 0;
		fails = 0;
		stageAidKit = 0;
		
	}
	
	/// <summary>
	/// The lists are cleared and refilled with b's elements, so this object keeps its own list
	/// instances, and a null list in b leaves the matching list empty.
	/// </summary>
	public void assign(ref ExpeditionGetRoleInfoRe b)
	{
		passIndex = b.passIndex;
		getAwardIndex = b.getAwardIndex;
		failed = b.failed;
		selfHp = b.selfHp;
		selfMp = b.selfMp;
		aidKit = b.aidKit;
		teamMembers.Clear();
		if (b.teamMembers != null)
		{
		    teamMembers.AddRange(b.teamMembers);
		}
		fightMembers.Clear();
		if (b.fightMembers != null)
		{
		    fightMembers.AddRange(b.fightMembers);
		}
		noFightValues.Clear();
		if (b.noFightValues != null)
		{
		    noFightValues.AddRange(b.noFightValues);
		}
		selfFightValues = b.selfFightValues;
		teamOk = b.teamOk;
		difficultys.Clear();
		if (b.difficultys != null)
		{
		    difficultys.AddRange(b.difficultys);
		}
		passDifficulty = b.passDifficulty;
		fails = b.fails;
		stageAidKit = b.stageAidKit;
		
	}
	
	public int Type()
	{
		return BEAN_TYPE;
	}
	
	public int reType()
	{
		return 0;
	}
	
	/// <summary>
	/// initSize and maxSize return fixed numbers to IBean callers; nothing in this class reads
	/// them.
	/// </summary>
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
		this.pIndex = pIndex;
	}
	public int maxSize()
	{
		return 1024;
	}
	/// <summary>
	/// Replaces the four lists with new ones rather than clearing them, so a list handed out
	/// earlier keeps its contents; scalar fields are not touched.
	/// </summary>
	public void init()
	{
		teamMembers = new List<ExpeditionRoleDetails>();
		fightMembers = new List<ExpeditionRoleDetails>();
		noFightValues = new List<int>();
		difficultys = new List<int>();
	}
	
	public static ExpeditionGetRoleInfoRe create()
	{
		ExpeditionGetRoleInfoRe obj = new ExpeditionGetRoleInfoRe();
		return obj;
	}
	
	/// <summary>
	/// Fields are written in tag order, each as a header byte from marshal1 followed by its value;
	/// 4 is tag 1 with wire type 0 (1 &lt;&lt; 2), 248 is tag 62, and the final marshal1(0) is the
	/// terminator that unmarshal stops on.
	/// </summary>
	public OctetsStream marshal(OctetsStream os)
	{
		if (passIndex != 0)
		{
			os.marshal1(4).marshal(passIndex);
		}
		if (getAwardIndex != 0)
		{
			os.marshal1(8).marshal(getAwardIndex);
		}
		if (failed != 0)
		{
			os.marshal1(12).marshal(failed);
		}
		if (selfHp != 0)
		{
			os.marshal1(16).marshal(selfHp);
		}
		if (selfMp != 0)
		{
			os.marshal1(20).marshal(selfMp);
		}
		if (aidKit != 0)
		{
			os.marshal1(24).marshal(aidKit);
		}
		// A list uses a two-byte header: 7938 splits into 31, which is tag 7 with wire type 3, and
		// 2, the element wire type that unmarshal reads as a second byte; the count comes next,
		// then the elements.
		if (teamMembers != null && teamMembers.Count > 0)
		{
			os.marshal2(7938).marshalUInt(teamMembers.Count);
			for (int i = 0; i < teamMembers.Count; i++)
			{
				os.marshal(teamMembers[i]);
			}
		}
		if (fightMembers != null && fightMembers.Count > 0)
		{
			os.marshal2(8962).marshalUInt(fightMembers.Count);
			for (int i = 0; i < fightMembers.Count; i++)
			{
				os.marshal(fightMembers[i]);
			}
		}
		// 9984 splits into 39 (tag 9, wire type 3) and 0, the element wire type for the plain int
		// values.
		if (noFightValues != null && noFightValues.Count > 0)
		{
			os.marshal2(9984).marshalUInt(noFightValues.Count);
			for (int i = 0; i < noFightValues.Count; i++)
			{
				os.marshal(noFightValues[i]);
			}
		}
		if (selfFightValues != 0)
		{
			os.marshal1(40).marshal(selfFightValues);
		}
		if (teamOk != 0)
		{
			os.marshal1(44).marshal(teamOk);
		}
		// 13056 splits into 51 (tag 12, wire type 3) and element wire type 0, as for
		// noFightValues.
		if (difficultys != null && difficultys.Count > 0)
		{
			os.marshal2(13056).marshalUInt(difficultys.Count);
			for (int i = 0; i < difficultys.Count; i++)
			{
				os.marshal(difficultys[i]);
			}
		}
		if (passDifficulty != 0)
		{
			os.marshal1(52).marshal(passDifficulty);
		}
		if (fails != 0)
		{
			os.marshal1(56).marshal(fails);
		}
		if (stageAidKit != 0)
		{
			// 80 is tag 20 (20 << 2), so tags 15 to 19 are not written by this class.
			os.marshal1(80).marshal(stageAidKit);
		}
		if (pIndex != 0)
		{
			os.marshal1(248).marshal(pIndex);
		}
		return os.marshal1(0);
	}
	
	/// <summary>
	/// Reads headers until tag 0; init runs first, so the lists start empty, but scalar fields keep
	/// their previous values when the stream lacks them, as it does for any field that was zero on
	/// write.
	/// </summary>
	public OctetsStream unmarshal(OctetsStream os)
	{
		init();
		while (true) {
			int header = os.unmarshalUInt1();
			// Example: header 8 gives wt 0 and tag 2, which fills getAwardIndex.
			int wt = header & 3;
			switch (header >> 2)
			{
			case 0:
				return os;
			case 1:
				passIndex = os.unmarshalInt(wt);
				break;
			case 2:
				getAwardIndex = os.unmarshalInt(wt);
				break;
			case 3:
				failed = os.unmarshalInt(wt);
				break;
			case 4:
				selfHp = os.unmarshalInt(wt);
				break;
			case 5:
				selfMp = os.unmarshalInt(wt);
				break;
			case 6:
				aidKit = os.unmarshalInt(wt);
				break;
			// A list tag must carry wire type 3; any other wire type is skipped and the list stays
			// empty. The second byte holds the element wire type in its low three bits; if any
			// higher bit is set, the whole value is skipped.
			case 7:
				teamMembers.Clear();
				if (wt != 3) {
					os.unmarshalSkipVar(wt);
					break;
				} else {
					wt = os.unmarshalUInt1();
					if (wt >> 3 != 0) {
						os.unmarshalSkipVarSub(wt);
						break;
					} else {
						wt &= 7;
						int size = os.unmarshalUInt();
						// Capacity is preset to the announced count but to no more than 65536; a
						// larger count still loads, the list growing as elements arrive.
						teamMembers.Capacity = size < 65536 ? size : 65536;
						for (; size > 0; size--) {
							teamMembers.Add(os.unmarshalBeanKV(ExpeditionRoleDetails.create(), wt));
						}
						break;
					}
				}
			case 8:
				fightMembers.Clear();
				if (wt != 3) {
					os.unmarshalSkipVar(wt);
					break;
				} else {
					wt = os.unmarshalUInt1();
					if (wt >> 3 != 0) {
						os.unmarshalSkipVarSub(wt);
						break;
					} else {
						wt &= 7;
						int size = os.unmarshalUInt();
						fightMembers.Capacity = size < 65536 ? size : 65536;
						for (; size > 0; size--) {
							fightMembers.Add(os.unmarshalBeanKV(ExpeditionRoleDetails.create(), wt));
						}
						break;
					}
				}
			case 9:
				noFightValues.Clear();
				if (wt != 3) {
					os.unmarshalSkipVar(wt);
					break;
				} else {
					wt = os.unmarshalUInt1();
					if (wt >> 3 != 0) {
						os.unmarshalSkipVarSub(wt);
						break;
					} else {
						wt &= 7;
						int size = os.unmarshalUInt();
						noFightValues.Capacity = size < 65536 ? size : 65536;
						for (; size > 0; size--) {
							noFightValues.Add(os.unmarshalIntKV(wt));
						}
						break;
					}
				}
			case 10:
				selfFightValues = os.unmarshalInt(wt);
				break;
			case 11:
				teamOk = os.unmarshalInt(wt);
				break;
			case 12:
				difficultys.Clear();
				if (wt != 3) {
					os.unmarshalSkipVar(wt);
					break;
				} else {
					wt = os.unmarshalUInt1();
					if (wt >> 3 != 0) {
						os.unmarshalSkipVarSub(wt);
						break;
					} else {
						wt &= 7;
						int size = os.unmarshalUInt();
						difficultys.Capacity = size < 65536 ? size : 65536;
						for (; size > 0; size--) {
							difficultys.Add(os.unmarshalIntKV(wt));
						}
						break;
					}
				}
			case 13:
				passDifficulty = os.unmarshalInt(wt);
				break;
			case 14:
				fails = os.unmarshalInt(wt);
				break;
			case 20:
				stageAidKit = os.unmarshalInt(wt);
				break;
			case 62:
				pIndex = os.unmarshalInt(wt);
				break;
			// Unknown tags are skipped by their wire type, so a stream carrying extra fields still
			// decodes.
			default:
				os.unmarshalSkipVar(wt);
				break;
			}
		}
	}
}
}
