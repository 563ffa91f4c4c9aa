/*
 * Holds a stage-info reply made of ints, two flags and one long, and converts it to and from an
 * OctetsStream as a tagged record. marshal writes each non-zero field as a header byte followed by
 * its value, and ends the record with a zero byte. The header byte is the field number shifted
 * left two, with a tag in the low two bits. unmarshal reads headers until that zero byte, routes
 * each field number to its member and skips numbers it does not know. Zero and false values are
 * never written, so on read they keep whatever the object already held.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 关卡信息返回
	/// </summary>
	public class FamGetStageInfoRe : IBean
	{
		public const int BEAN_TYPE = 982;
		/// <summary>
		/// Sent as field 62 (header 248). reset() and assign() leave it untouched.
		/// </summary>
		public int pIndex;
		public int CurStage;
		public int MaxStage;
		public bool CanBatch;
		public bool canCheck;
		public int teamMaxStage;
		public int restHelpAwardNum;
		public int encourageMoneyType;
		public long encourageMoneyValue;

		public FamGetStageInfoRe(int CurStage, int MaxStage,
		bool CanBatch, bool canCheck, int teamMaxStage, int restHelpAwardNum, int encourageMoneyType,
		long encourageMoneyValue)
		{
			this.CurStage = CurStage;
			this.MaxStage = MaxStage;
			this.CanBatch = CanBatch;
			this.canCheck = canCheck;
			this.teamMaxStage = teamMaxStage;
			this.restHelpAwardNum = restHelpAwardNum;
			this.encourageMoneyType = encourageMoneyType;
			this.encourageMoneyValue = encourageMoneyValue;
		}

		public FamGetStageInfoRe()
		{
		}

		/// <summary>
		/// 重置对象，使之恢复到初始状态，方便再次利用
		/// </summary>
		public void reset()
		{
			// Restores the payload fields before the object is reused. unmarshal does not call
			// this, so a reused object needs it called first.
			CurStage = 0;
			MaxStage = 0;
			CanBatch = false;
			canCheck = false;
			teamMaxStage = 0;
			restHelpAwardNum = 0;
			encourageMoneyType = 0;
			encourageMoneyValue = 0L;
		}

		/// <summary>
		/// 复制赋值函数
		/// </summary>
		/// <param name="b">被复制对象</param>
		public void assign(ref FamGetStageInfoRe b)
		{
			CurStage = b.CurStage;
			MaxStage = b.MaxStage;
			CanBatch = b.CanBatch;
			canCheck = b.canCheck;
			teamMaxStage = b.teamMaxStage;
			restHelpAwardNum = b.restHelpAwardNum;
			encourageMoneyType = b.encourageMoneyType;
			encourageMoneyValue = b.encourageMoneyValue;
		}

		/// <summary>
		/// 类型函数，返回对象对应协议的类型
		/// </summary>
		public int Type()
		{
			return 982;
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

		/// <summary>
		/// 创建函数
		/// </summary>
		public void init()
		{
		}

		public static FamGetStageInfoRe create()
		{
			FamGetStageInfoRe o = new FamGetStageInfoRe();
			return o;
		}

		/// <summary>
		/// 序列化函数，将对象序列化入OctetsStream
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if ((CurStage != 0))
			{
				// Header 4 is field 1 with tag 0, since 4 >> 2 = 1 and 4 & 3 = 0. Each following
				// header adds 4 for the next field number.
				s.marshal1(4);
				s.marshal(CurStage);
			}
			if ((MaxStage != 0))
			{
				s.marshal1(8);
				s.marshal(MaxStage);
			}
			if ((CanBatch != false))
			{
				s.marshal1(12);
				// A true flag is sent as the single value byte 1, and false is not written at all.
				s.marshal1(1);
			}
			if (canCheck)
			{
				s.marshal1(16);
				s.marshal1(1);
			}
			if ((teamMaxStage != 0))
			{
				s.marshal1(20);
				s.marshal(teamMaxStage);
			}
			if ((restHelpAwardNum != 0))
			{
				s.marshal1(24);
				s.marshal(restHelpAwardNum);
			}
			if ((encourageMoneyType != 0))
			{
				s.marshal1(28);
				s.marshal(encourageMoneyType);
			}
			if ((encourageMoneyValue != 0L))
			{
				s.marshal1(32);
				s.marshal(encourageMoneyValue);
			}
			if ((pIndex != 0))
			{
				// 248 >> 2 = 62, which is the field number unmarshal routes to pIndex.
				s.marshal1(248);
				s.marshal(pIndex);
			}
			// The zero byte closes the record, because field number 0 is the stop case in
			// unmarshal.
			return s.marshal1(0);
		}

		/// <summary>
		/// 反序列化函数，从OctetsStream将对象反序列化出来
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() is empty here, so nothing is cleared before reading.
			init();
			while (true)
			{
				int branch = s.unmarshalUInt1();
				// The low two bits are the tag passed to the value reader, and the remaining bits
				// are the field number.
				int tag = branch & 3;
				switch (branch >> 2)
				{
				case (0):
				{
					return s;
				}
				case (1):
				{
					CurStage = s.unmarshalInt(tag);
					break;
				}
				case (2):
				{
					MaxStage = s.unmarshalInt(tag);
					break;
				}
				case (3):
				{
					// Any non-zero value read back counts as true.
					CanBatch = !(s.unmarshalInt(tag) == 0);
					break;
				}
				case (4):
				{
					canCheck = !(s.unmarshalInt(tag) == 0);
					break;
				}
				case (5):
				{
					teamMaxStage = s.unmarshalInt(tag);
					break;
				}
				case (6):
				{
					restHelpAwardNum = s.unmarshalInt(tag);
					break;
				}
				case (7):
				{
					encourageMoneyType = s.unmarshalInt(tag);
					break;
				}
				case (8):
				{
					// This is the only field read as a long, matching the long that marshal writes
					// for it.
					encourageMoneyValue = s.unmarshalLong(tag);
					break;
				}
				case (62):
				{
					pIndex = s.unmarshalInt(tag);
					break;
				}
				default:
				{
					// Unknown field numbers are skipped by their tag, so the headers that follow
					// still line up.
					s.unmarshalSkipVar(tag);
					break;
				}
				}
			}
		}
	}
}
