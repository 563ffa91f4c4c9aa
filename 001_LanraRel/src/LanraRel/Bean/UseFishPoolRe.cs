/*
 * Carries one nested loot object plus pIndex and turns them into tagged fields on an OctetsStream
 * and back. Each tag byte packs a field id in its upper six bits and an encoding kind in its low
 * two bits. A zero tag ends the record, and unmarshal skips ids it does not know.
 */
namespace LanraRel.Bean
{
	public class UseFishPoolRe : IBean
	{
		public const int BEAN_TYPE = 116;
		public int pIndex;
		public FishPoolOnceLoot loot;
		public UseFishPoolRe(FishPoolOnceLoot loot)
		{
			this.loot = loot;
		}
		public UseFishPoolRe()
		{
			this.loot = FishPoolOnceLoot.create();
		}
		public void reset()
		{
			this.loot.reset();
		}
		public void assign(ref UseFishPoolRe b)
		{
			this.loot.assign(ref b.loot);
		}
		public int Type()
		{
			return 116;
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
			this.loot = FishPoolOnceLoot.create();
		}
		public static UseFishPoolRe create()
		{
			UseFishPoolRe result = new UseFishPoolRe();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			// Tag 6 is field 1 with kind 2. If the tag and the loot together add fewer than 3
			// bytes, the stream is cut back to its old size, so the field is dropped.
			int num = s.size();
			this.loot.marshal(s.marshal1(6));
			if (s.size() - num < 3)
			{
				s.resize(num);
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
				int size = num & 3;
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					s.unmarshalBean(this.loot, size);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(size);
					break;
				default:
					s.unmarshalSkipVar(size);
					break;
				}
			}
		}
	}
}
