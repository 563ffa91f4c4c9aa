/*
 * Records one arena challenge against a rival: the rival id, the challenge time in milliseconds,
 * the old and new rank, the result, an active flag, and the rival's level and rank. Every field is
 * a number, written after tag (id << 2) only when nonzero, followed by pIndex under id 62 and a
 * closing 0 tag. unmarshal reads tags until 0, reading longs for ids 1 and 2 and ints for ids 3 to
 * 8.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RoleArenaFightHistory : IBean
	{
		public const int BEAN_TYPE = 2147287113;
		public int		pIndex;
		public long		rivalRid;
		public long		challengeTimeMs;
		public int		oldRank;
		public int		newRank;
		public int		challengeResult;
		public int		isActive;
		public int		rivalLevel;
		public int		rivalRank;
		
		public RoleArenaFightHistory(long rivalRid, long challengeTimeMs, int oldRank, int newRank, int challengeResult, int isActive, int rivalLevel, int rivalRank)
		{
			this.rivalRid = rivalRid;
			this.challengeTimeMs = challengeTimeMs;
			this.oldRank = oldRank;
			this.newRank = newRank;
			this.challengeResult = challengeResult;
			this.isActive = isActive;
			this.rivalLevel = rivalLevel;
			this.rivalRank = rivalRank;
		}
		
		/// <summary>
		/// Leaves every field at zero. init is empty too, so unmarshal on a reused instance keeps
		/// any fields the stream omits.
		/// </summary>
		public RoleArenaFightHistory() 
		{
		}
		
		public void reset() 
		{
			rivalRid = 0;
			challengeTimeMs = 0;
			oldRank = 0;
			newRank = 0;
			challengeResult = 0;
			isActive = 0;
			rivalLevel = 0;
			rivalRank = 0;
		}
		
		/// <summary>
		/// Copies all eight data fields but not pIndex.
		/// </summary>
		public void assign(ref RoleArenaFightHistory b) 
		{
			rivalRid = b.rivalRid;
			challengeTimeMs = b.challengeTimeMs;
			oldRank = b.oldRank;
			newRank = b.newRank;
			challengeResult = b.challengeResult;
			isActive = b.isActive;
			rivalLevel = b.rivalLevel;
			rivalRank = b.rivalRank;
		}
	
		public Int32 Type() 
		{
			return BEAN_TYPE;
		}
	
		public Int32 reType() 
		{
			return 0;
		}

		public Int32 initSize() 
		{
			return 16;
		}

		public Int32 getPIndex() 
		{
			return pIndex;
		}
		
		public void setPIndex(Int32 pIndex) 
		{
			this.pIndex = pIndex;
		}

		public Int32 maxSize() 
		{
			return 65536;
		}
		
		public void init()
		{
		}
		
		public static RoleArenaFightHistory create() 
		{
			RoleArenaFightHistory r = new RoleArenaFightHistory();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			// Because zero values are skipped, a decoded instance cannot tell an omitted field
			// from one sent as 0.
			if (rivalRid != 0) s.marshal1(4).marshal(rivalRid);
			if (challengeTimeMs != 0) s.marshal1(8).marshal(challengeTimeMs);
			if (oldRank != 0) s.marshal1(12).marshal(oldRank);
			if (newRank != 0) s.marshal1(16).marshal(newRank);
			if (challengeResult != 0) s.marshal1(20).marshal(challengeResult);
			if (isActive != 0) s.marshal1(24).marshal(isActive);
			if (rivalLevel != 0) s.marshal1(28).marshal(rivalLevel);
			if (rivalRank != 0) s.marshal1(32).marshal(rivalRank);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			init();
			
			for (;;) 
			{
				Int32 tag = s.unmarshalUInt1();
				// For example, tag 20 splits into id 5 (challengeResult) with length type 0, and
				// tag 32 splits into id 8 (rivalRank).
				Int32 tlen = tag & 0x3;
				switch (tag >> 2) 
				{
				case 0:
					return s;
				case 1:
					rivalRid = s.unmarshalLong(tlen);
					break;
				case 2:
					challengeTimeMs = s.unmarshalLong(tlen);
					break;
				case 3:
					oldRank = s.unmarshalInt(tlen);
					break;
				case 4:
					newRank = s.unmarshalInt(tlen);
					break;
				case 5:
					challengeResult = s.unmarshalInt(tlen);
					break;
				case 6:
					isActive = s.unmarshalInt(tlen);
					break;
				case 7:
					rivalLevel = s.unmarshalInt(tlen);
					break;
				case 8:
					rivalRank = s.unmarshalInt(tlen);
					break;
				case 62:
					pIndex = s.unmarshalInt(tlen);
					break;
				default:
					// Ids this bean does not know are skipped using their length type.
					s.unmarshalSkipVar(tlen);
					break;
				}
			}
		}
	}
}
