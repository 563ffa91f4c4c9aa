/*
 * Defines message beans that write themselves to an OctetsStream and read themselves back. Each
 * bean is a run of tagged fields ended by a zero mark. In each mark, the bits above the low two
 * are the field id and the low two bits are the value kind. marshal writes only non-zero,
 * non-empty fields, and pIndex, when nonzero, goes last under id 62. unmarshal first calls init,
 * then loops over marks, dispatching on the field id and skipping unknown ids. reset and assign
 * act only on payload fields and leave pIndex as it was.
 */
using System.Collections.Generic;

namespace LanraRel.Bean
{
	/// <summary>
	/// Carries a result int, a version int, one nested Award and eight lists of BagItem or Award,
	/// plus an error string. Field ids run 1 to 11, then 20 and 62.
	/// </summary>
	public class CompleteStageRe : IBean
	{
		public const int BEAN_TYPE = 84;
		/// <summary>
		/// pIndex is written under id 62 by every bean in this file. The payload constructors,
		/// reset and assign do not touch it.
		/// </summary>
		public int pIndex;
		public int retcode;
		public int stageVersion;
		public Award guildFamAward;
		public System.Collections.Generic.List<BagItem> getItems;
		public System.Collections.Generic.List<Award> chamberAward;
		public System.Collections.Generic.List<BagItem> firstAward;
		public System.Collections.Generic.List<BagItem> clockAward;
		public System.Collections.Generic.List<BagItem> leaderAward;
		public System.Collections.Generic.List<Award> mapWorkLeaderAward;
		public System.Collections.Generic.List<Award> roompetAward;
		public System.Collections.Generic.List<Award> teamFamAward;
		public string errorCode;
		/// <summary>
		/// Null collections become empty lists and a null award becomes Award.create(), so marshal
		/// never meets a null list or bean. Each list is a new List, so later adds or removes on
		/// the caller's collection do not show here.
		/// </summary>
		public CompleteStageRe(int retcode, int stageVersion, Award guildFamAward, System.Collections.Generic.ICollection<BagItem> getItems, System.Collections.Generic.ICollection<Award> chamberAward, System.Collections.Generic.ICollection<BagItem> firstAward, System.Collections.Generic.ICollection<BagItem> clockAward, System.Collections.Generic.ICollection<BagItem> leaderAward, System.Collections.Generic.ICollection<Award> mapWorkLeaderAward, System.Collections.Generic.ICollection<Award> roompetAward, System.Collections.Generic.ICollection<Award> teamFamAward, string errorCode)
		{
			this.retcode = retcode;
			this.stageVersion = stageVersion;
			this.guildFamAward = guildFamAward ?? LanraRel.Bean.Award.create();
			this.getItems = new System.Collections.Generic.List<BagItem>();
			if(null != getItems)
			{
				this.getItems.AddRange(getItems);
			}
			this.chamberAward = new System.Collections.Generic.List<Award>();
			if(null != chamberAward)
			{
				this.chamberAward.AddRange(chamberAward);
			}
			this.firstAward = new System.Collections.Generic.List<BagItem>();
			if(null != firstAward)
			{
				this.firstAward.AddRange(firstAward);
			}
			this.clockAward = new System.Collections.Generic.List<BagItem>();
			if(null != clockAward)
			{
				this.clockAward.AddRange(clockAward);
			}
			this.leaderAward = new System.Collections.Generic.List<BagItem>();
			if(null != leaderAward)
			{
				this.leaderAward.AddRange(leaderAward);
			}
			this.mapWorkLeaderAward = new System.Collections.Generic.List<Award>();
			if(null != mapWorkLeaderAward)
			{
				this.mapWorkLeaderAward.AddRange(mapWorkLeaderAward);
			}
			this.roompetAward = new System.Collections.Generic.List<Award>();
			if(null != roompetAward)
			{
				this.roompetAward.AddRange(roompetAward);
			}
			this.teamFamAward = new System.Collections.Generic.List<Award>();
			if(null != teamFamAward)
			{
				this.teamFamAward.AddRange(teamFamAward);
			}
			// errorCode must not be null, because marshal reads errorCode.Length without a check.
			this.errorCode = errorCode ?? string.Empty;
		}
		/// <summary>
		/// Gives the same non-null state as the full constructor called with zero, null and empty
		/// arguments.
		/// </summary>
		public CompleteStageRe()
		{
			guildFamAward = LanraRel.Bean.Award.create();
			getItems = new System.Collections.Generic.List<BagItem>();
			chamberAward = new System.Collections.Generic.List<Award>();
			firstAward = new System.Collections.Generic.List<BagItem>();
			clockAward = new System.Collections.Generic.List<BagItem>();
			leaderAward = new System.Collections.Generic.List<BagItem>();
			mapWorkLeaderAward = new System.Collections.Generic.List<Award>();
			roompetAward = new System.Collections.Generic.List<Award>();
			teamFamAward = new System.Collections.Generic.List<Award>();
			errorCode = string.Empty;
		}
		/// <summary>
		/// Clears in place, keeping the same list and Award objects, whereas init swaps in new
		/// ones.
		/// </summary>
		public void reset()
		{
			retcode = 0;
			stageVersion = 0;
			guildFamAward.reset();
			getItems.Clear();
			chamberAward.Clear();
			firstAward.Clear();
			clockAward.Clear();
			leaderAward.Clear();
			mapWorkLeaderAward.Clear();
			roompetAward.Clear();
			teamFamAward.Clear();
			errorCode = string.Empty;
		}
		/// <summary>
		/// Copies b's payload into this object's existing lists. A null list in b leaves the
		/// matching list here empty. guildFamAward is updated through Award.assign, so the field
		/// keeps pointing at the same object.
		/// </summary>
		public void assign(ref CompleteStageRe b)
		{
			retcode = b.retcode;
			stageVersion = b.stageVersion;
			guildFamAward.assign(ref b.guildFamAward);
			getItems.Clear();
			if(null != b.getItems)
			{
				getItems.AddRange(b.getItems);
			}
			chamberAward.Clear();
			if(null != b.chamberAward)
			{
				chamberAward.AddRange(b.chamberAward);
			}
			firstAward.Clear();
			if(null != b.firstAward)
			{
				firstAward.AddRange(b.firstAward);
			}
			clockAward.Clear();
			if(null != b.clockAward)
			{
				clockAward.AddRange(b.clockAward);
			}
			leaderAward.Clear();
			if(null != b.leaderAward)
			{
				leaderAward.AddRange(b.leaderAward);
			}
			mapWorkLeaderAward.Clear();
			if(null != b.mapWorkLeaderAward)
			{
				mapWorkLeaderAward.AddRange(b.mapWorkLeaderAward);
			}
			roompetAward.Clear();
			if(null != b.roompetAward)
			{
				roompetAward.AddRange(b.roompetAward);
			}
			teamFamAward.Clear();
			if(null != b.teamFamAward)
			{
				teamFamAward.AddRange(b.teamFamAward);
			}
			errorCode = b.errorCode ?? string.Empty;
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
		/// <summary>
		/// A pIndex set here is sent by marshal under mark 248 when it is nonzero.
		/// </summary>
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		/// <summary>
		/// Fixed value reported through IBean: 10240 here, while most beans in this file report
		/// 256.
		/// </summary>
		public int maxSize()
		{
			return 10240;
		}
		/// <summary>
		/// Runs at the start of unmarshal. It replaces every reference field with a new empty
		/// object, so a list reference taken before unmarshal keeps its old contents. Scalar fields
		/// are left alone here.
		/// </summary>
		public void init()
		{
			guildFamAward = LanraRel.Bean.Award.create();
			getItems = new System.Collections.Generic.List<BagItem>();
			chamberAward = new System.Collections.Generic.List<Award>();
			firstAward = new System.Collections.Generic.List<BagItem>();
			clockAward = new System.Collections.Generic.List<BagItem>();
			leaderAward = new System.Collections.Generic.List<BagItem>();
			mapWorkLeaderAward = new System.Collections.Generic.List<Award>();
			roompetAward = new System.Collections.Generic.List<Award>();
			teamFamAward = new System.Collections.Generic.List<Award>();
			errorCode = string.Empty;
		}
		/// <summary>
		/// Goes through the default constructor, so the returned bean already has its lists, its
		/// Award and an empty errorCode.
		/// </summary>
		public static LanraRel.Bean.CompleteStageRe create()
		{
			LanraRel.Bean.CompleteStageRe v = new LanraRel.Bean.CompleteStageRe();
			return v;
		}
		/// <summary>
		/// A zero int, an empty string or an empty list is omitted entirely. The order written here
		/// is the field-id order, but the reader accepts fields in any order.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if(retcode != 0)
			{
				// Mark 4 is (1<<2)|0, meaning field id 1 with kind 0, which case 1 of unmarshal
				// reads as an Int.
				s.marshal1(4).marshal(retcode);
			}
			if(stageVersion != 0)
			{
				// Mark 8 is (2<<2)|0, meaning field id 2, read by case 2.
				s.marshal1(8).marshal(stageVersion);
			}
			// Records the start position so an empty nested bean can be rolled back. Mark 14 is
			// (3<<2)|2, for field 3. If the Award adds nothing beyond its own terminator, the
			// stream grows by fewer than three bytes and is cut back to sPos0.
			int sPos0=s.size();
			guildFamAward.marshal(s.marshal1(14));
			if (s.size() < sPos0 + 3)
			{
				s.resize(sPos0);
			}
			// 4866 is 19*256+2. Here 19 is (4<<2)|3, the list kind that case 4 requires, and 2 is
			// the element subtype the reader keeps after masking with 7. The count follows, then
			// each element in order.
			if(null != getItems && getItems.Count > 0)
			{
				s.marshal2(4866).marshalUInt(getItems.Count);
				for(int i9 = 0; i9 < getItems.Count; ++i9)
				{
					s.marshal(getItems[i9]);
				}
			}
			if(null != chamberAward && chamberAward.Count > 0)
			{
				// 5890 is 23*256+2, where 23 is (5<<2)|3, for field 5.
				s.marshal2(5890).marshalUInt(chamberAward.Count);
				for(int i7 = 0; i7 < chamberAward.Count; ++i7)
				{
					s.marshal(chamberAward[i7]);
				}
			}
			if(null != firstAward && firstAward.Count > 0)
			{
				// 6914 is 27*256+2, for field 6; 7938 and 8962 below follow the same step of 1024
				// per field id.
				s.marshal2(6914).marshalUInt(firstAward.Count);
				for(int i9 = 0; i9 < firstAward.Count; ++i9)
				{
					s.marshal(firstAward[i9]);
				}
			}
			if(null != clockAward && clockAward.Count > 0)
			{
				s.marshal2(7938).marshalUInt(clockAward.Count);
				for(int i9 = 0; i9 < clockAward.Count; ++i9)
				{
					s.marshal(clockAward[i9]);
				}
			}
			if(null != leaderAward && leaderAward.Count > 0)
			{
				s.marshal2(8962).marshalUInt(leaderAward.Count);
				for(int i9 = 0; i9 < leaderAward.Count; ++i9)
				{
					s.marshal(leaderAward[i9]);
				}
			}
			if(null != mapWorkLeaderAward && mapWorkLeaderAward.Count > 0)
			{
				// 9986 is 39*256+2, where 39 is (9<<2)|3.
				s.marshal2(9986).marshalUInt(mapWorkLeaderAward.Count);
				for(int i9 = 0; i9 < mapWorkLeaderAward.Count; ++i9)
				{
					s.marshal(mapWorkLeaderAward[i9]);
				}
			}
			if(null != roompetAward && roompetAward.Count > 0)
			{
				s.marshal2(11010).marshalUInt(roompetAward.Count);
				for(int i9 = 0; i9 < roompetAward.Count; ++i9)
				{
					s.marshal(roompetAward[i9]);
				}
			}
			if(null != teamFamAward && teamFamAward.Count > 0)
			{
				// 12034 is 47*256+2, where 47 is (11<<2)|3, the last list field.
				s.marshal2(12034).marshalUInt(teamFamAward.Count);
				for(int i9 = 0; i9 < teamFamAward.Count; ++i9)
				{
					s.marshal(teamFamAward[i9]);
				}
			}
			// Mark 81 is (20<<2)|1, kind 1, which case 20 reads with unmarshalString.
			if(errorCode.Length > 0)
			{
				s.marshal1(81).marshal(errorCode);
			}
			if(pIndex != 0)
			{
				// Mark 248 is (62<<2)|0, the pIndex slot shared by every bean in this file.
				s.marshal1(248).marshal(pIndex);
			}
			// The zero mark ends the bean, and unmarshal's case 0 returns on it, so it must be
			// written last.
			return s.marshal1(0);
		}
		/// <summary>
		/// Reads until the zero mark. A repeated int or list field replaces the earlier value,
		/// since each list case clears before reading.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				// Splits the mark into its parts: for example, mark 19 gives kind 3 and field id
				// 4, and mark 248 gives kind 0 and id 62.
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 1:// retcode : Int
					retcode=s.unmarshalInt(type0);
					break;
				case 2:// stageVersion : Int
					stageVersion=s.unmarshalInt(type0);
					break;
				case 3:// guildFamAward : Bean
					s.unmarshalBean(guildFamAward, type0);
					break;
				case 4:// getItems : (IBean)
					// Cleared first, so a skipped or repeated field never leaves old and new items
					// mixed.
					getItems.Clear();
					// Kind 3 is the only accepted list encoding. Any other kind is skipped and the
					// list stays empty.
					if(3 != type0)
					{
						s.unmarshalSkipVar(type0);
						break;
					}
					type0 = s.unmarshalUInt1();
					// A subtype byte with bits set above the low three is not read as a list.
					// unmarshalSkipVarSub skips it and the list stays empty.
					if(type0 >> 3 != 0)
					{
						s.unmarshalSkipVarSub(type0);
						break;
					}
					type0 &= 7;
					int ci1=s.unmarshalUInt();
					// Capacity is the sent count capped at 65536. A count of 10 gives 10. A count
					// of 70000 gives 65536, and the loop still adds all 70000 items, letting the
					// list grow past it.
					getItems.Capacity=ci1<65536?ci1:65536;
					for(; ci1>0; --ci1)
					{
						// Each element is a new BagItem, filled by unmarshalBeanKV using the
						// masked subtype.
						getItems.Add(s.unmarshalBeanKV(LanraRel.Bean.BagItem.create(),type0));
					}
				break;
				case 5:// chamberAward : (IBean)
					chamberAward.Clear();
					if(3 != type0)
					{
						s.unmarshalSkipVar(type0);
						break;
					}
					type0 = s.unmarshalUInt1();
					if(type0 >> 3 != 0)
					{
						s.unmarshalSkipVarSub(type0);
						break;
					}
					type0 &= 7;
					int ci5=s.unmarshalUInt();
					chamberAward.Capacity=ci5<65536?ci5:65536;
					for(; ci5>0; --ci5)
					{
						// chamberAward holds Award, not BagItem. The element type here must match
						// what marshal wrote for field 5.
						chamberAward.Add(s.unmarshalBeanKV(LanraRel.Bean.Award.create(),type0));
					}
				break;
				case 6:// firstAward : (IBean)
					firstAward.Clear();
					if(3 != type0)
					{
						s.unmarshalSkipVar(type0);
						break;
					}
					type0 = s.unmarshalUInt1();
					if(type0 >> 3 != 0)
					{
						s.unmarshalSkipVarSub(type0);
						break;
					}
					type0 &= 7;
					int ci6=s.unmarshalUInt();
					firstAward.Capacity=ci6<65536?ci6:65536;
					for(; ci6>0; --ci6)
					{
						firstAward.Add(s.unmarshalBeanKV(LanraRel.Bean.BagItem.create(),type0));
					}
				break;
				case 7:// clockAward : (IBean)
					clockAward.Clear();
					if(3 != type0)
					{
						s.unmarshalSkipVar(type0);
						break;
					}
					type0 = s.unmarshalUInt1();
					if(type0 >> 3 != 0)
					{
						s.unmarshalSkipVarSub(type0);
						break;
					}
					type0 &= 7;
					int ci7=s.unmarshalUInt();
					clockAward.Capacity=ci7<65536?ci7:65536;
					for(; ci7>0; --ci7)
					{
						clockAward.Add(s.unmarshalBeanKV(LanraRel.Bean.BagItem.create(),type0));
					}
				break;
				case 8:// leaderAward : (IBean)
					leaderAward.Clear();
					if(3 != type0)
					{
						s.unmarshalSkipVar(type0);
						break;
					}
					type0 = s.unmarshalUInt1();
					if(type0 >> 3 != 0)
					{
						s.unmarshalSkipVarSub(type0);
						break;
					}
					type0 &= 7;
					int ci8=s.unmarshalUInt();
					leaderAward.Capacity=ci8<65536?ci8:65536;
					for(; ci8>0; --ci8)
					{
						leaderAward.Add(s.unmarshalBeanKV(LanraRel.Bean.BagItem.create(),type0));
					}
				break;
				case 9:// mapWorkLeaderAward : (IBean)
					mapWorkLeaderAward.Clear();
					if(3 != type0)
					{
						s.unmarshalSkipVar(type0);
						break;
					}
					type0 = s.unmarshalUInt1();
					if(type0 >> 3 != 0)
					{
						s.unmarshalSkipVarSub(type0);
						break;
					}
					type0 &= 7;
					int ci9=s.unmarshalUInt();
					mapWorkLeaderAward.Capacity=ci9<65536?ci9:65536;
					for(; ci9>0; --ci9)
					{
						// mapWorkLeaderAward, roompetAward and teamFamAward hold Award, like
						// chamberAward. getItems, firstAward, clockAward and leaderAward hold
						// BagItem.
						mapWorkLeaderAward.Add(s.unmarshalBeanKV(LanraRel.Bean.Award.create(),type0));
					}
				break;
				case 10:// roompetAward : (IBean)
					roompetAward.Clear();
					if(3 != type0)
					{
						s.unmarshalSkipVar(type0);
						break;
					}
					type0 = s.unmarshalUInt1();
					if(type0 >> 3 != 0)
					{
						s.unmarshalSkipVarSub(type0);
						break;
					}
					type0 &= 7;
					int ci10=s.unmarshalUInt();
					roompetAward.Capacity=ci10<65536?ci10:65536;
					for(; ci10>0; --ci10)
					{
						roompetAward.Add(s.unmarshalBeanKV(LanraRel.Bean.Award.create(),type0));
					}
				break;
				case 11:// teamFamAward : (IBean)
					teamFamAward.Clear();
					if(3 != type0)
					{
						s.unmarshalSkipVar(type0);
						break;
					}
					type0 = s.unmarshalUInt1();
					if(type0 >> 3 != 0)
					{
						s.unmarshalSkipVarSub(type0);
						break;
					}
					type0 &= 7;
					int ci11=s.unmarshalUInt();
					teamFamAward.Capacity=ci11<65536?ci11:65536;
					for(; ci11>0; --ci11)
					{
						teamFamAward.Add(s.unmarshalBeanKV(LanraRel.Bean.Award.create(),type0));
					}
				break;
				case 20:// errorCode : String
					// Field 20 sits outside the 1 to 11 run, so its mark is 81 rather than a value
					// next to the list tags.
					errorCode=s.unmarshalString(type0);
					break;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				// Unknown field ids are skipped by their kind, so a stream carrying extra fields
				// still parses.
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Carries one int, confirmPIndex, at field id 1 besides pIndex. With no reference fields, init
	/// has nothing to allocate.
	/// </summary>
	public class ConfirmPIndex : IBean
	{
		public const int BEAN_TYPE = 101011;
		public int pIndex;
		public int confirmPIndex;
		public ConfirmPIndex(int confirmPIndex)
		{
			this.confirmPIndex = confirmPIndex;
		}
		public ConfirmPIndex()
		{
		}
		public void reset()
		{
			confirmPIndex = 0;
		}
		public void assign(ref ConfirmPIndex b)
		{
			confirmPIndex = b.confirmPIndex;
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
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		public void init()
		{
		}
		public static LanraRel.Bean.ConfirmPIndex create()
		{
			LanraRel.Bean.ConfirmPIndex v = new LanraRel.Bean.ConfirmPIndex();
			return v;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if(confirmPIndex != 0)
			{
				// Mark 4 is (1<<2)|0, read by case 1 as an Int.
				s.marshal1(4).marshal(confirmPIndex);
			}
			if(pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 1:// confirmPIndex : Int
					confirmPIndex=s.unmarshalInt(type0);
					break;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Carries one string, giftCode, at field id 1.
	/// </summary>
	public class ConfirmUseGift : IBean
	{
		public const int BEAN_TYPE = 784;
		public int pIndex;
		public string giftCode;
		public ConfirmUseGift(string giftCode)
		{
			// Null becomes empty, because marshal reads giftCode.Length.
			this.giftCode = giftCode ?? string.Empty;
		}
		public ConfirmUseGift()
		{
			giftCode = string.Empty;
		}
		public void reset()
		{
			giftCode = string.Empty;
		}
		public void assign(ref ConfirmUseGift b)
		{
			giftCode = b.giftCode ?? string.Empty;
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
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		public void init()
		{
			giftCode = string.Empty;
		}
		public static LanraRel.Bean.ConfirmUseGift create()
		{
			LanraRel.Bean.ConfirmUseGift v = new LanraRel.Bean.ConfirmUseGift();
			return v;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if(giftCode.Length > 0)
			{
				// Mark 5 is (1<<2)|1. Kind 1 is the string kind that case 1 reads with
				// unmarshalString.
				s.marshal1(5).marshal(giftCode);
			}
			if(pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 1:// giftCode : String
					giftCode=s.unmarshalString(type0);
					break;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Holds a result int and two nested beans: GiftCodeInfo at id 2 and Award at id 3. Both are
	/// non-null after either constructor or init.
	/// </summary>
	public class ConfirmUseGiftRe : IBean
	{
		public const int BEAN_TYPE = 785;
		public int pIndex;
		public int ret;
		public GiftCodeInfo giftInfo;
		public LanraRel.Bean.Award award;
		public ConfirmUseGiftRe(int ret, GiftCodeInfo giftInfo, LanraRel.Bean.Award award)
		{
			this.ret = ret;
            this.giftInfo = giftInfo ?? LanraRel.Bean.GiftCodeInfo.create();
			this.award = award ?? LanraRel.Bean.Award.create();
		}
		public ConfirmUseGiftRe()
		{
			giftInfo = LanraRel.Bean.GiftCodeInfo.create();
			award = LanraRel.Bean.Award.create();
		}
		public void reset()
		{
			ret = 0;
			giftInfo.reset();
			award.reset();
		}
		/// <summary>
		/// Copies through each nested bean's own assign, keeping this object's GiftCodeInfo and
		/// Award instances.
		/// </summary>
		public void assign(ref ConfirmUseGiftRe b)
		{
			ret = b.ret;
			giftInfo.assign(ref b.giftInfo);
			award.assign(ref b.award);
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
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			// Reports 65536, the largest value any bean in this file returns.
			return 65536;
		}
		public void init()
		{
            giftInfo = LanraRel.Bean.GiftCodeInfo.create();
			award = LanraRel.Bean.Award.create();
		}
		public static LanraRel.Bean.ConfirmUseGiftRe create()
		{
			LanraRel.Bean.ConfirmUseGiftRe v = new LanraRel.Bean.ConfirmUseGiftRe();
			return v;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if(ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			// Mark 10 is (2<<2)|2. If GiftCodeInfo writes nothing beyond its terminator, the
			// stream is cut back to sPos0.
			int sPos0=s.size();
			giftInfo.marshal(s.marshal1(10));
			if (s.size() < sPos0 + 3)
			{
				s.resize(sPos0);
			}
			int sPos1=s.size();
			// Mark 14 is (3<<2)|2. The Award has its own start position, sPos1, so each empty
			// nested bean is dropped independently of the other.
			award.marshal(s.marshal1(14));
			if (s.size() < sPos1 + 3)
			{
				s.resize(sPos1);
			}
			if(pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 1:// ret : Int
					ret=s.unmarshalInt(type0);
					break;
				case 2:// giftInfo : Bean
					// unmarshalBean fills the new GiftCodeInfo that init just created.
					s.unmarshalBean(giftInfo, type0);
					break;
				case 3:// award : Bean
					s.unmarshalBean(award, type0);
					break;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Has no payload. marshal writes only pIndex, when nonzero, and the terminator, and unmarshal
	/// skips every id except 62.
	/// </summary>
	public class ContLoginGetAward : IBean
	{
		public const int BEAN_TYPE = 216;
		public int pIndex;
		public ContLoginGetAward()
		{
		}
		public void reset()
		{
		}
		public void assign(ref ContLoginGetAward b)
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
			return 256;
		}
		public void init()
		{
		}
		public static LanraRel.Bean.ContLoginGetAward create()
		{
			LanraRel.Bean.ContLoginGetAward v = new LanraRel.Bean.ContLoginGetAward();
			return v;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if(pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Holds a result int and a list of Award at field id 2.
	/// </summary>
	public class ContLoginGetAwardRe : IBean
	{
		public const int BEAN_TYPE = 217;
		public int pIndex;
		public int ret;
		public System.Collections.Generic.List<Award> award;
		/// <summary>
		/// A null collection becomes an empty list, so marshal's Count check never meets null from
		/// this path.
		/// </summary>
		public ContLoginGetAwardRe(int ret, System.Collections.Generic.ICollection<Award> award)
		{
			this.ret = ret;
			this.award = new System.Collections.Generic.List<Award>();
			if(null != award)
			{
				this.award.AddRange(award);
			}
		}
		public ContLoginGetAwardRe()
		{
			award = new System.Collections.Generic.List<Award>();
		}
		public void reset()
		{
			ret = 0;
			award.Clear();
		}
		/// <summary>
		/// Refills the existing list from b. A null list in b leaves it empty.
		/// </summary>
		public void assign(ref ContLoginGetAwardRe b)
		{
			ret = b.ret;
			award.Clear();
			if(null != b.award)
			{
				award.AddRange(b.award);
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
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		public void init()
		{
			award = new System.Collections.Generic.List<Award>();
		}
		public static LanraRel.Bean.ContLoginGetAwardRe create()
		{
			LanraRel.Bean.ContLoginGetAwardRe v = new LanraRel.Bean.ContLoginGetAwardRe();
			return v;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if(ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if(null != award && award.Count > 0)
			{
				// 2818 is 11*256+2, where 11 is (2<<2)|3, so case 2 accepts it as a list with
				// subtype 2.
				s.marshal2(2818).marshalUInt(award.Count);
				for(int i3 = 0; i3 < award.Count; ++i3)
				{
					s.marshal(award[i3]);
				}
			}
			if(pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 1:// ret : Int
					ret=s.unmarshalInt(type0);
					break;
				case 2:// award : (IBean)
					// Cleared before the kind checks, so a skipped list field leaves award empty.
					award.Clear();
					if(3 != type0)
					{
						s.unmarshalSkipVar(type0);
						break;
					}
					type0 = s.unmarshalUInt1();
					if(type0 >> 3 != 0)
					{
						s.unmarshalSkipVarSub(type0);
						break;
					}
					type0 &= 7;
					int ci3=s.unmarshalUInt();
					// Preallocation is capped at 65536 as in CompleteStageRe, while the loop still
					// reads every counted element.
					award.Capacity=ci3<65536?ci3:65536;
					for(; ci3>0; --ci3)
					{
						award.Add(s.unmarshalBeanKV(LanraRel.Bean.Award.create(),type0));
					}
				break;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Holds a long, endTime, at field 1 and a bool, isNew, at field 2.
	/// </summary>
	public class Costume : IBean
	{
		public const int BEAN_TYPE = 2147288087;
		public int pIndex;
		public long endTime;
		public bool isNew;
		public Costume(long endTime, bool isNew)
		{
			this.endTime = endTime;
			this.isNew = isNew;
		}
		public Costume()
		{
		}
		public void reset()
		{
			endTime = 0;
			isNew = false;
		}
		public void assign(ref Costume b)
		{
			endTime = b.endTime;
			isNew = b.isNew;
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
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		public void init()
		{
		}
		public static LanraRel.Bean.Costume create()
		{
			LanraRel.Bean.Costume v = new LanraRel.Bean.Costume();
			return v;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if(endTime != 0)
			{
				// Mark 4 here carries a long, which case 1 reads with unmarshalLong. Writer and
				// reader must agree per field on the value type behind the same mark.
				s.marshal1(4).marshal(endTime);
			}
			if(isNew)
			{
				// True is written as mark 8 followed by marshal1(1). False is not written at all.
				s.marshal1(8).marshal1(1);
			}
			if(pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 1:// endTime : Long
					endTime=s.unmarshalLong(type0);
					break;
				case 2:// isNew : Boolean
					// Any nonzero int read back counts as true, so the 1 written by marshal comes
					// back as true.
					isNew=0!=s.unmarshalInt(type0);
					break;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Two ints: gridId at field 1 and costumeId at field 2.
	/// </summary>
	public class CostumeEquip : IBean
	{
		public const int BEAN_TYPE = 3203;
		public int pIndex;
		public int gridId;
		public int costumeId;
		public CostumeEquip(int gridId, int costumeId)
		{
			this.gridId = gridId;
			this.costumeId = costumeId;
		}
		public CostumeEquip()
		{
		}
		public void reset()
		{
			gridId = 0;
			costumeId = 0;
		}
		public void assign(ref CostumeEquip b)
		{
			gridId = b.gridId;
			costumeId = b.costumeId;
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
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		public void init()
		{
		}
		public static LanraRel.Bean.CostumeEquip create()
		{
			LanraRel.Bean.CostumeEquip v = new LanraRel.Bean.CostumeEquip();
			return v;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if(gridId != 0)
			{
				s.marshal1(4).marshal(gridId);
			}
			if(costumeId != 0)
			{
				// Mark 8 is (2<<2)|0, for costumeId, read by case 2.
				s.marshal1(8).marshal(costumeId);
			}
			if(pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 1:// gridId : Int
					gridId=s.unmarshalInt(type0);
					break;
				case 2:// costumeId : Int
					costumeId=s.unmarshalInt(type0);
					break;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// A single result int, ret, at field 1. A zero ret is omitted, so a bean from create() reads
	/// it as 0.
	/// </summary>
	public class CostumeEquipRe : IBean
	{
		public const int BEAN_TYPE = 3204;
		public int pIndex;
		public int ret;
		public CostumeEquipRe(int ret)
		{
			this.ret = ret;
		}
		public CostumeEquipRe()
		{
		}
		public void reset()
		{
			ret = 0;
		}
		public void assign(ref CostumeEquipRe b)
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
			return 256;
		}
		public void init()
		{
		}
		public static LanraRel.Bean.CostumeEquipRe create()
		{
			LanraRel.Bean.CostumeEquipRe v = new LanraRel.Bean.CostumeEquipRe();
			return v;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if(ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if(pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 1:// ret : Int
					ret=s.unmarshalInt(type0);
					break;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// One int, level, at field 1.
	/// </summary>
	public class CostumeGrid : IBean
	{
		public const int BEAN_TYPE = 2147288088;
		public int pIndex;
		public int level;
		public CostumeGrid(int level)
		{
			this.level = level;
		}
		public CostumeGrid()
		{
		}
		public void reset()
		{
			level = 0;
		}
		public void assign(ref CostumeGrid b)
		{
			level = b.level;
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
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		public void init()
		{
		}
		public static LanraRel.Bean.CostumeGrid create()
		{
			LanraRel.Bean.CostumeGrid v = new LanraRel.Bean.CostumeGrid();
			return v;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if(level != 0)
			{
				s.marshal1(4).marshal(level);
			}
			if(pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		/// <summary>
		/// init does nothing here, so level is only assigned when the stream carries field 1.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while(true)
			{
				int mark0 = s.unmarshalUInt1();
				int type0=mark0&3;
				switch(mark0>>2)
				{
				case 0:// control
					return s;
				case 1:// level : Int
					level=s.unmarshalInt(type0);
					break;
				case 62:// pIndex : Int
					pIndex=s.unmarshalInt(type0);
					break;
				// Any other id, including ones other beans use, is skipped by kind.
				default:
					s.unmarshalSkipVar(type0);
					break;
				}
			}
		}
	}
}
