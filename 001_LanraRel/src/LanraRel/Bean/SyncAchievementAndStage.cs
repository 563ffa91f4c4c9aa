/*
 * Bean of type 85 carrying four lists (stageInfoKeys, stageInfoValues of StageCompleteInfo,
 * achievements and clockInfo), four integers (stageVersion, activityStageId, instageId and
 * instageDifficulty) and pIndex. marshal writes fields 1 to 8 in number order, lists with a
 * two-byte header, a count and their elements, integers with a one-byte tag, each only when
 * non-empty or non-zero. It then writes pIndex as field 62 and the zero end tag. unmarshal starts
 * from new lists via init and reads tags until the end tag. Field 2 elements are built with
 * StageCompleteInfo.create and unmarshalBeanKV, and the other list elements with unmarshalIntKV.
 */
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class SyncAchievementAndStage : IBean
	{
		public const int BEAN_TYPE = 85;

		public int pIndex;

		public List<int> stageInfoKeys;

		public List<StageCompleteInfo> stageInfoValues;

		public List<int> achievements;

		public int stageVersion;

		public List<int> clockInfo;

		public int activityStageId;

		public int instageId;

		public int instageDifficulty;

		/// <summary>
		/// Lists are copied from the arguments, and a null argument gives an empty list.
		/// </summary>
		public SyncAchievementAndStage(ICollection<int> stageInfoKeys, ICollection<StageCompleteInfo> stageInfoValues, ICollection<int> achievements, int stageVersion, ICollection<int> clockInfo, int activityStageId, int instageId, int instageDifficulty)
		{
			this.stageInfoKeys = new List<int>();
			if (stageInfoKeys != null)
			{
				this.stageInfoKeys.AddRange(stageInfoKeys);
			}
			this.stageInfoValues = new List<StageCompleteInfo>();
			if (stageInfoValues != null)
			{
				this.stageInfoValues.AddRange(stageInfoValues);
			}
			this.achievements = new List<int>();
			if (achievements != null)
			{
				this.achievements.AddRange(achievements);
			}
			this.stageVersion = stageVersion;
			this.clockInfo = new List<int>();
			if (clockInfo != null)
			{
				this.clockInfo.AddRange(clockInfo);
			}
			this.activityStageId = activityStageId;
			this.instageId = instageId;
			this.instageDifficulty = instageDifficulty;
		}

		public SyncAchievementAndStage()
		{
			this.stageInfoKeys = new List<int>();
			this.stageInfoValues = new List<StageCompleteInfo>();
			this.achievements = new List<int>();
			this.clockInfo = new List<int>();
		}

		/// <summary>
		/// Every field except pIndex goes back to empty or zero.
		/// </summary>
		public void reset()
		{
			this.stageInfoKeys.Clear();
			this.stageInfoValues.Clear();
			this.achievements.Clear();
			this.stageVersion = 0;
			this.clockInfo.Clear();
			this.activityStageId = 0;
			this.instageId = 0;
			this.instageDifficulty = 0;
		}

		/// <summary>
		/// Lists are refilled in place from b's lists, and the integers are copied. pIndex is not
		/// copied.
		/// </summary>
		public void assign(ref SyncAchievementAndStage b)
		{
			this.stageInfoKeys.Clear();
			if (b.stageInfoKeys != null)
			{
				this.stageInfoKeys.AddRange(b.stageInfoKeys);
			}
			this.stageInfoValues.Clear();
			if (b.stageInfoValues != null)
			{
				this.stageInfoValues.AddRange(b.stageInfoValues);
			}
			this.achievements.Clear();
			if (b.achievements != null)
			{
				this.achievements.AddRange(b.achievements);
			}
			this.stageVersion = b.stageVersion;
			this.clockInfo.Clear();
			if (b.clockInfo != null)
			{
				this.clockInfo.AddRange(b.clockInfo);
			}
			this.activityStageId = b.activityStageId;
			this.instageId = b.instageId;
			this.instageDifficulty = b.instageDifficulty;
		}

		public int Type()
		{
			return SyncAchievementAndStage.BEAN_TYPE;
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
			return 10240;
		}

		/// <summary>
		/// Only the lists are rebuilt. The four integers keep their current values when their
		/// fields are absent from the stream.
		/// </summary>
		public void init()
		{
			this.stageInfoKeys = new List<int>();
			this.stageInfoValues = new List<StageCompleteInfo>();
			this.achievements = new List<int>();
			this.clockInfo = new List<int>();
		}

		public static SyncAchievementAndStage create()
		{
			SyncAchievementAndStage syncAchievementAndStage = new SyncAchievementAndStage();
			return syncAchievementAndStage;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A null or empty list is left out entirely and decodes as empty.
			if (this.stageInfoKeys != null && this.stageInfoKeys.Count > 0)
			{
				// The list headers are stageInfoKeys 1792 (field 1), stageInfoValues 2818 (field
				// 2, element kind 2), achievements 3840 (field 3) and clockInfo 5888 (0x1700,
				// field 5). The integers use tags 16, 24, 28 and 32 for fields 4, 6, 7 and 8.
				s.marshal2(1792).marshalUInt(this.stageInfoKeys.Count);
				for (int i = 0; i < this.stageInfoKeys.Count; i++)
				{
					s.marshal(this.stageInfoKeys[i]);
				}
			}
			if (this.stageInfoValues != null && this.stageInfoValues.Count > 0)
			{
				// The low byte 2 of 2818 is the element kind that unmarshal reads back and passes
				// to unmarshalBeanKV for field 2.
				s.marshal2(2818).marshalUInt(this.stageInfoValues.Count);
				for (int j = 0; j < this.stageInfoValues.Count; j++)
				{
					s.marshal(this.stageInfoValues[j]);
				}
			}
			if (this.achievements != null && this.achievements.Count > 0)
			{
				s.marshal2(3840).marshalUInt(this.achievements.Count);
				for (int k = 0; k < this.achievements.Count; k++)
				{
					s.marshal(this.achievements[k]);
				}
			}
			if (this.stageVersion != 0)
			{
				// Tag 16 is field 4 (16 >> 2) with type 0. stageVersion is written between the
				// list fields, because wire order follows field number.
				s.marshal1(16).marshal(this.stageVersion);
			}
			if (this.clockInfo != null && this.clockInfo.Count > 0)
			{
				s.marshal2(5888).marshalUInt(this.clockInfo.Count);
				for (int l = 0; l < this.clockInfo.Count; l++)
				{
					s.marshal(this.clockInfo[l]);
				}
			}
			if (this.activityStageId != 0)
			{
				s.marshal1(24).marshal(this.activityStageId);
			}
			if (this.instageId != 0)
			{
				s.marshal1(28).marshal(this.instageId);
			}
			if (this.instageDifficulty != 0)
			{
				s.marshal1(32).marshal(this.instageDifficulty);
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
				int tag = s.unmarshalUInt1();
				int type = tag & 3;
				switch (tag >> 2)
				{
					case 0:
					{
						return s;
					}
					case 1:
					{
						// Clearing first makes a repeated field 1 replace the earlier list.
						this.stageInfoKeys.Clear();
						// Any type other than 3 is not a list. The value is skipped, and the list
						// stays empty.
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							// The sub-byte must be 7 or less to be read. Its low three bits then
							// give the element kind.
							type = s.unmarshalUInt1();
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								// Capacity is capped at 65536. For example, a count of 3 reserves
								// 3, while a count of 200000 reserves 65536 and the list grows as
								// all 200000 are read.
								this.stageInfoKeys.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									this.stageInfoKeys.Add(s.unmarshalIntKV(type));
									count--;
								}
							}
							else
							{
								s.unmarshalSkipVarSub(type);
							}
						}
						break;
					}
					case 2:
					{
						this.stageInfoValues.Clear();
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							type = s.unmarshalUInt1();
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								this.stageInfoValues.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									// Each element is a new object from StageCompleteInfo.create,
									// filled by unmarshalBeanKV using the element kind from the
									// sub-byte.
									this.stageInfoValues.Add(s.unmarshalBeanKV(StageCompleteInfo.create(), type));
									count--;
								}
							}
							else
							{
								s.unmarshalSkipVarSub(type);
							}
						}
						break;
					}
					case 3:
					{
						// achievements, field 3, repeats the same list checks with int elements.
						this.achievements.Clear();
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							type = s.unmarshalUInt1();
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								this.achievements.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									this.achievements.Add(s.unmarshalIntKV(type));
									count--;
								}
							}
							else
							{
								s.unmarshalSkipVarSub(type);
							}
						}
						break;
					}
					case 4:
					{
						// Field 4 is a scalar that sits between the list fields. Its type comes
						// from the tag's low bits.
						this.stageVersion = s.unmarshalInt(type);
						break;
					}
					case 5:
					{
						// clockInfo, field 5, uses the same list layout and checks as fields 1 and
						// 3.
						this.clockInfo.Clear();
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							type = s.unmarshalUInt1();
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								this.clockInfo.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									this.clockInfo.Add(s.unmarshalIntKV(type));
									count--;
								}
							}
							else
							{
								s.unmarshalSkipVarSub(type);
							}
						}
						break;
					}
					case 6:
					{
						// Fields 6 to 8 are plain integers, written with tags 24, 28 and 32.
						this.activityStageId = s.unmarshalInt(type);
						break;
					}
					case 7:
					{
						this.instageId = s.unmarshalInt(type);
						break;
					}
					case 8:
					{
						this.instageDifficulty = s.unmarshalInt(type);
						break;
					}
					case 62:
					{
						this.pIndex = s.unmarshalInt(type);
						break;
					}
					default:
					{
						// Any other field number, including any above 8 apart from 62, is skipped
						// by its type bits.
						s.unmarshalSkipVar(type);
						break;
					}
				}
			}
		}
	}
}
