/*
 * Carries ret, the old and new scores for both sides, and maxWinScore as fields 1 to 6 of the
 * tagged stream. Each is an int sent with wire kind 0 only when it is non-zero.
 */
namespace LanraRel.Bean
{
	public class CSCompleteFightRe : IBean
	{
		public const int BEAN_TYPE = 3310;
		public int Type() { return BEAN_TYPE; }
		public int reType() { return 0; }

		public int pIndex;
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		
		public int ret;
		
		public int oldScore;
		
		public int newScore;
		
		public int oldScoreRival;
		
		public int newScoreRival;
		
		public int maxWinScore;
		
		public CSCompleteFightRe(int ret, int oldScore, int newScore, int oldScoreRival, int newScoreRival, int maxWinScore)
		{
			this.ret = ret;
			this.oldScore = oldScore;
			this.newScore = newScore;
			this.oldScoreRival = oldScoreRival;
			this.newScoreRival = newScoreRival;
			this.maxWinScore = maxWinScore;
		}

		public CSCompleteFightRe()
		{
		}

		/// <summary>
		/// reset zeroes the six result fields but leaves pIndex.
		/// </summary>
		public void reset()
		{
			ret = 0;
			oldScore = 0;
			newScore = 0;
			oldScoreRival = 0;
			newScoreRival = 0;
			maxWinScore = 0;
		}
		
		public void assign(ref CSCompleteFightRe b)
		{
			ret = b.ret;
			oldScore = b.oldScore;
			newScore = b.newScore;
			oldScoreRival = b.oldScoreRival;
			newScoreRival = b.newScoreRival;
			maxWinScore = b.maxWinScore;
		}
		
		public int initSize() { return 64; }
		public int maxSize() { return 256; }
		
		/// <summary>
		/// init does nothing, so unmarshal sets only the fields present in the stream. On a reused
		/// object, a field left out because it was zero keeps its earlier value.
		/// </summary>
		public void init()
		{
		}

		public static CSCompleteFightRe create()
		{
			var o = new CSCompleteFightRe();
			
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
		    // Tags 4 to 24 go up in steps of 4, each being the field number times four with wire
		    // kind 0. For example, 24 is field 6, maxWinScore.
		    if (0 != ret)
				s.marshal1(4).marshal(ret);
			if (0 != oldScore)
				s.marshal1(8).marshal(oldScore);
			if (0 != newScore)
				s.marshal1(12).marshal(newScore);
			if (0 != oldScoreRival)
				s.marshal1(16).marshal(oldScoreRival);
			if (0 != newScoreRival)
				s.marshal1(20).marshal(newScoreRival);
			if (0 != maxWinScore)
				s.marshal1(24).marshal(maxWinScore);
			if (0 != pIndex)
				s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int t = s.unmarshalUInt1();
				int u = t & 3;
				switch (t >> 2)
				{
					case 0: 
					{ 
				return s; }
				case 1: 
				{ 
				ret = s.unmarshalInt(u); break; }
				case 2: 
				{ 
				oldScore = s.unmarshalInt(u); break; }
				case 3: 
				{ 
				newScore = s.unmarshalInt(u); break; }
				case 4: 
				{ 
				oldScoreRival = s.unmarshalInt(u); break; }
				case 5: 
				{ 
				newScoreRival = s.unmarshalInt(u); break; }
				case 6: 
				{ 
				maxWinScore = s.unmarshalInt(u); break; }
				case 62: 
				{ 
				pIndex = s.unmarshalInt(u); break; }
				default:
				{
				// Fields this class does not know are skipped by wire kind.
				s.unmarshalSkipVar(u); break; }
				}
			}
		}
	}
}
