/*
 * Carries a reply with a status code, a pet id, a new gradation and a pet version, and converts it
 * to and from an OctetsStream. marshal writes each nonzero field as a one-byte tag and its value,
 * then a zero byte. unmarshal reads tags until that zero byte, picking the field by tag >> 2 and
 * the value kind by tag & 3. Zero fields are never written and init is empty, so decoding into a
 * reused object keeps the old values of any fields absent from the stream.
 */
using System;

namespace LanraRel.Bean
{
	public class UpgradeGradationRe : IBean
	{
		public const int BEAN_TYPE = 1133;
		
		
		public int pIndex = 0;
		public int ret = 0;
		public int petId = 0;
		public int newGradation = 0;
		public int petVersion = 0;
		
		
		public UpgradeGradationRe(int ret, int petId, int newGradation, int petVersion)
		{
			this.ret = ret;
			this.petId = petId;
			this.newGradation = newGradation;
			this.petVersion = petVersion;
		}
		
		public UpgradeGradationRe()
		{
		}
		
		
		public void reset()
		{
			ret = 0;
			petId = 0;
			newGradation = 0;
			petVersion = 0;
		}

		public void assign(ref UpgradeGradationRe b)
		{
			this.ret = b.ret;
			this.petId = b.petId;
			this.newGradation = b.newGradation;
			this.petVersion = b.petVersion;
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
		
		public static UpgradeGradationRe create()
		{
			UpgradeGradationRe _ = new UpgradeGradationRe();
			return _;
		}
	
	
		/// <summary>
		/// Each tag is field id &lt;&lt; 2 with kind 0: for example 40 &gt;&gt; 2 = 10 selects
		/// petVersion and 248 &gt;&gt; 2 = 62 selects pIndex.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if (this.petId != 0)
			{
				s.marshal1(8).marshal(petId);
			}
			if (this.newGradation != 0)
			{
				s.marshal1(12).marshal(newGradation);
			}
			if (this.petVersion != 0)
			{
				s.marshal1(40).marshal(petVersion);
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
						this.ret = s.unmarshalInt(t);
						break;
					case 2:
						this.petId = s.unmarshalInt(t);
						break;
					case 3:
						this.newGradation = s.unmarshalInt(t);
						break;
					case 10:
						this.petVersion = s.unmarshalInt(t);
						break;
					case 62:
						this.pIndex = s.unmarshalInt(t);
						break;
					// Unknown field ids are skipped by their kind rather than rejected.
					default:
						s.unmarshalSkipVar(t);
						break;
				}
			}
		}
	}
}
