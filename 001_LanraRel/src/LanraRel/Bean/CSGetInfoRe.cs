/*
 * Bundles scores, timers, a flag and three lists (two of CSRivalInfo, one of CSKRoundInfo), and
 * encodes them in the tagged OctetsStream format. A scalar is written only when it differs from
 * zero or false, and a list only when it is non-empty. An absent field therefore stands for the
 * value a fresh instance already has. unmarshal first calls init to give the lists new instances,
 * then dispatches on field id until the zero terminator. The tag constants in marshal and the case
 * numbers in unmarshal must stay in step.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class CSGetInfoRe : IBean
	{
		public const int BEAN_TYPE=3303;
		public int pIndex;
		public int score;
		public List<CSRivalInfo> rivalInfos;
		public int roundNum;
		public int restNum;
		public long restTimeMs;
		public int currentType;
		public long currentRestTimeMs;
		public long nextTimeMs;
		public int currentWeek;
		public bool qualifyUnlocked;
		public int rank;
		public List<CSKRoundInfo> rounds;
		public List<CSRivalInfo> roleInfos;
		/// <summary>
		/// Each list is copied into a new List, so later changes to the passed collections do not
		/// reach this object. A null collection leaves its list empty, and pIndex stays zero.
		/// </summary>
		public CSGetInfoRe(int score, ICollection<CSRivalInfo> rivalInfos, int roundNum, int restNum, long restTimeMs, int currentType, long currentRestTimeMs, long nextTimeMs, int currentWeek, bool qualifyUnlocked, int rank, ICollection<CSKRoundInfo> rounds, ICollection<CSRivalInfo> roleInfos)
		{
			this.score=score;
			this.rivalInfos=new List<CSRivalInfo>();
			if(rivalInfos!=null){
				this.rivalInfos.AddRange(rivalInfos);
			}
			this.roundNum=roundNum;
			this.restNum=restNum;
			this.restTimeMs=restTimeMs;
			this.currentType=currentType;
			this.currentRestTimeMs=currentRestTimeMs;
			this.nextTimeMs=nextTimeMs;
			this.currentWeek=currentWeek;
			this.qualifyUnlocked=qualifyUnlocked;
			this.rank=rank;
			this.rounds=new List<CSKRoundInfo>();
			if(rounds!=null){
				this.rounds.AddRange(rounds);
			}
			this.roleInfos=new List<CSRivalInfo>();
			if(roleInfos!=null){
				this.roleInfos.AddRange(roleInfos);
			}
		}
		public CSGetInfoRe()
		{
			rivalInfos=new List<CSRivalInfo>();
			rounds=new List<CSKRoundInfo>();
			roleInfos=new List<CSRivalInfo>();
		}
		public void reset()
		{
			score=0;
			rivalInfos.Clear();
			roundNum=0;
			restNum=0;
			restTimeMs=0L;
			currentType=0;
			currentRestTimeMs=0L;
			nextTimeMs=0L;
			currentWeek=0;
			qualifyUnlocked=false;
			rank=0;
			rounds.Clear();
			roleInfos.Clear();
		}
		/// <summary>
		/// Copies the scalars and refills the existing lists with b's elements. The element objects
		/// are shared by both beans, not cloned.
		/// </summary>
		public void assign (ref CSGetInfoRe b)
		{
			score=b.score;
			rivalInfos.Clear();
			if(b.rivalInfos!=null){
				rivalInfos.AddRange(b.rivalInfos);
			}
			roundNum=b.roundNum;
			restNum=b.restNum;
			restTimeMs=b.restTimeMs;
			currentType=b.currentType;
			currentRestTimeMs=b.currentRestTimeMs;
			nextTimeMs=b.nextTimeMs;
			currentWeek=b.currentWeek;
			qualifyUnlocked=b.qualifyUnlocked;
			rank=b.rank;
			rounds.Clear();
			if(b.rounds!=null){
				rounds.AddRange(b.rounds);
			}
			roleInfos.Clear();
			if(b.roleInfos!=null){
				roleInfos.AddRange(b.roleInfos);
			}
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
			return pIndex;
		}
		public void setPIndex(int pIndex)
		{
			this.pIndex=pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		/// <summary>
		/// Replaces the lists with new instances instead of clearing them. A list reference taken
		/// from this bean before unmarshal therefore keeps its old contents.
		/// </summary>
		public void init()
		{
			rivalInfos=new List<CSRivalInfo>();
			rounds=new List<CSKRoundInfo>();
			roleInfos=new List<CSRivalInfo>();
		}
		public static CSGetInfoRe create(){
			CSGetInfoRe b=new CSGetInfoRe();
			return b;
		}
		public OctetsStream marshal (OctetsStream os)
		{
			if(score!=0){
				os.marshal1(4).marshal(score);
			}
			//marshal for list <CSRivalInfo>
			if(rivalInfos!=null&&rivalInfos.Count>0){
				// 2818 is 0x0B02. 0x0B>>2 = 2 gives field id 2 with wire type 3, and 0x02 marks
				// bean elements.
				os.marshal2(2818).marshalUInt(rivalInfos.Count);
				for(int i=0;i<rivalInfos.Count;i++){
					os.marshal(rivalInfos[i]);
				}
			}
			if(roundNum!=0){
				os.marshal1(12).marshal(roundNum);
			}
			if(restNum!=0){
				os.marshal1(16).marshal(restNum);
			}
			if(restTimeMs!=0L){
				os.marshal1(20).marshal(restTimeMs);
			}
			if(currentType!=0){
				os.marshal1(24).marshal(currentType);
			}
			if(currentRestTimeMs!=0L){
				os.marshal1(28).marshal(currentRestTimeMs);
			}
			if(nextTimeMs!=0L){
				os.marshal1(32).marshal(nextTimeMs);
			}
			if(currentWeek!=0){
				os.marshal1(36).marshal(currentWeek);
			}
			if(qualifyUnlocked){
				// A true bool is written as tag 40 (field 10, wire type 0) followed by the single
				// byte 1. A false bool writes nothing.
				os.marshal1(40).marshal1(1);
			}
			if(rank!=0){
				os.marshal1(44).marshal(rank);
			}
			//marshal for list <CSKRoundInfo>
			if(rounds!=null&&rounds.Count>0){
				// 13058 is 0x3302 and 14082 is 0x3702. They decode to field ids 12 and 13 (0x33>>2
				// and 0x37>>2), both with wire type 3 and bean elements.
				os.marshal2(13058).marshalUInt(rounds.Count);
				for(int i=0;i<rounds.Count;i++){
					os.marshal(rounds[i]);
				}
			}
			//marshal for list <CSRivalInfo>
			if(roleInfos!=null&&roleInfos.Count>0){
				os.marshal2(14082).marshalUInt(roleInfos.Count);
				for(int i=0;i<roleInfos.Count;i++){
					os.marshal(roleInfos[i]);
				}
			}
			if(pIndex!=0){
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		public OctetsStream unmarshal (OctetsStream os)
		{
			init();
			for(;;){
				int xb=os.unmarshalUInt1();
				int xt=xb&3;
				switch(xb>>2){
				case 0:
					return os;
				case 1:
					score=os.unmarshalInt(xt);
					break;
				case 2:
					rivalInfos.Clear();
					// A wire type other than 3 means the incoming field 2 is not in list form. Its
					// value is skipped and rivalInfos stays empty.
					if(xt!=3){
						os.unmarshalSkipVar(xt);
					}else{
						xb=os.unmarshalUInt1();
						// A second byte with any bit set above the low three bits is a different
						// container form, and unmarshalSkipVarSub skips it whole.
						if((xb>>3)!=0){
							os.unmarshalSkipVarSub(xb);
						}else{
							xt=xb&7;
							int size = os.unmarshalUInt();
							// Capacity only preallocates, capped at 0x10000 entries. A larger size
							// still adds every element and lets the list grow.
							rivalInfos.Capacity=(size<0x10000?size:0x10000);
							while(size>0){
								rivalInfos.Add(os.unmarshalBeanKV(CSRivalInfo.create(),xt));
								size--;
							}
						}
					}
					break;
				case 3:
					roundNum=os.unmarshalInt(xt);
					break;
				case 4:
					restNum=os.unmarshalInt(xt);
					break;
				case 5:
					restTimeMs=os.unmarshalLong(xt);
					break;
				case 6:
					currentType=os.unmarshalInt(xt);
					break;
				case 7:
					currentRestTimeMs=os.unmarshalLong(xt);
					break;
				case 8:
					nextTimeMs=os.unmarshalLong(xt);
					break;
				case 9:
					currentWeek=os.unmarshalInt(xt);
					break;
				case 10:
					// Any nonzero value decodes as true, which matches the byte 1 that marshal
					// writes.
					qualifyUnlocked=os.unmarshalInt(xt)!=0;
					break;
				case 11:
					rank=os.unmarshalInt(xt);
					break;
				case 12:
					rounds.Clear();
					if(xt!=3){
						os.unmarshalSkipVar(xt);
					}else{
						xb=os.unmarshalUInt1();
						if((xb>>3)!=0){
							os.unmarshalSkipVarSub(xb);
						}else{
							xt=xb&7;
							int size = os.unmarshalUInt();
							rounds.Capacity=(size<0x10000?size:0x10000);
							while(size>0){
								rounds.Add(os.unmarshalBeanKV(CSKRoundInfo.create(),xt));
								size--;
							}
						}
					}
					break;
				case 13:
					roleInfos.Clear();
					if(xt!=3){
						os.unmarshalSkipVar(xt);
					}else{
						xb=os.unmarshalUInt1();
						if((xb>>3)!=0){
							os.unmarshalSkipVarSub(xb);
						}else{
							xt=xb&7;
							int size = os.unmarshalUInt();
							roleInfos.Capacity=(size<0x10000?size:0x10000);
							while(size>0){
								roleInfos.Add(os.unmarshalBeanKV(CSRivalInfo.create(),xt));
								size--;
							}
						}
					}
					break;
				case 62:
					pIndex=os.unmarshalInt(xt);
					break;
				// Unknown field ids are skipped by wire type, so a stream carrying fields this
				// class lacks still parses.
				default:
					os.unmarshalSkipVar(xt);
					break;
				}
			}
		}
	}
}
