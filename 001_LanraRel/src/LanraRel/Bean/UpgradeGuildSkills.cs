/*
 * Carries a request naming one skill id and converts it to and from an OctetsStream as tagged
 * fields ended by a zero byte.
 */
using System;

namespace LanraRel.Bean
{
	public class UpgradeGuildSkills : IBean
	{
		public const int BEAN_TYPE = 2002;
		
		
		public int pIndex = 0;
		public int skillId = 0;
		
		
		public UpgradeGuildSkills(int skillId)
		{
			this.skillId = skillId;
		}
		
		public UpgradeGuildSkills()
		{
		}
		
		
		/// <summary>
		/// Clears skillId only; pIndex keeps its value.
		/// </summary>
		public void reset()
		{
			skillId = 0;
		}

		public void assign(ref UpgradeGuildSkills b)
		{
			this.skillId = b.skillId;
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
			return this.pIndex;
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
		
		public static UpgradeGuildSkills create()
		{
			UpgradeGuildSkills _ = new UpgradeGuildSkills();
			return _;
		}
	
	
		/// <summary>
		/// skillId uses tag 4, which unmarshal maps back through 4 &gt;&gt; 2 = 1 and 4 &amp; 3 =
		/// 0. A skillId of 0 writes nothing, so the reader keeps whatever that field already held.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.skillId != 0)
			{
				s.marshal1(4).marshal(skillId);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int x = s.unmarshalUInt1();
				int t = x & 3;
				switch (x >> 2)
				{
					case 0:
						return s;
					case 1:
						this.skillId = s.unmarshalInt(t);
						break;
					case 62:
						this.pIndex = s.unmarshalInt(t);
						break;
					// Ids without a case are skipped so the loop can go on to the next tag.
					default:
						s.unmarshalSkipVar(t);
						break;
				}
			}
		}
	}
}
