/*
 * Holds two int cooldown values and pIndex, and encodes them in an OctetsStream as tagged fields
 * 1, 2 and 62. Zero values are left out and a 0 byte closes the record. unmarshal reads tags until
 * that 0 and skips ids it does not know.
 */
using System;
namespace LanraRel.Bean
{
	public class SyncFreeDart : IBean
	{
		public const int BEAN_TYPE = 201;
		public int pIndex;
		public int restSilverCD;
		public int restGoldCD;
		public SyncFreeDart(int restSilverCD, int restGoldCD)
		{
			this.restSilverCD = restSilverCD;
			this.restGoldCD = restGoldCD;
		}
		public SyncFreeDart()
		{
		}
		public void reset()
		{
			this.restSilverCD = 0;
			this.restGoldCD = 0;
		}
		/// <summary>
		/// Copies both cooldowns but not pIndex.
		/// </summary>
		public void assign(ref SyncFreeDart b)
		{
			this.restSilverCD = b.restSilverCD;
			this.restGoldCD = b.restGoldCD;
		}
		public int Type()
		{
			return 201;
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
		/// <summary>
		/// Has nothing to reinitialise, so values absent from the stream keep what they held before
		/// unmarshal.
		/// </summary>
		public void init()
		{
		}
		public static SyncFreeDart create()
		{
			return new SyncFreeDart();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.restSilverCD != 0)
			{
				// 4 is field 1 with kind 0 and 8 is field 2, which matches cases 1 and 2 of
				// unmarshal.
				s.marshal1(4).marshal(this.restSilverCD);
			}
			if (this.restGoldCD != 0)
			{
				s.marshal1(8).marshal(this.restGoldCD);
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
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				int num3 = num >> 2;
				switch (num3)
				{
				case 0:
					break;
				case 1:
					this.restSilverCD = s.unmarshalInt(num2);
					continue;
				case 2:
					this.restGoldCD = s.unmarshalInt(num2);
					continue;
				default:
					// Ids other than 0, 1, 2 and 62 are skipped with the kind from the tag, so
					// extra fields do not stop parsing.
					if (num3 != 62)
					{
						s.unmarshalSkipVar(num2);
						continue;
					}
					this.pIndex = s.unmarshalInt(num2);
					continue;
				}
				break;
			}
			return s;
		}
	}
}
