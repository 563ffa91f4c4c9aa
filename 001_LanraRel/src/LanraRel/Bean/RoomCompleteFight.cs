/*
 * Carries a result code and a nested FightTotalDetails bean, encoding ret as field 1 and the
 * nested bean as field 30 of an OctetsStream. The nested bean is written inline after tag 122
 * (field 30, wire type 2). unmarshal reads it back with unmarshalBean into the fresh instance that
 * init has just created.
 */
namespace LanraRel.Bean
{
	using UnityEngine;
	using LanraRel;
	
	public class RoomCompleteFight : IBean
	{
		public const int BEAN_TYPE = 120056;
		public int pIndex;
		public int ret;
		public FightTotalDetails fightDetails;
		
		public RoomCompleteFight(int ret, FightTotalDetails fightDetails)
		{
			this.ret = ret;
			this.fightDetails = fightDetails;
		}
		
		public RoomCompleteFight()
		{
			// This constructor and init both create fightDetails, which reset, assign and marshal
			// call into. The two-argument constructor stores the given reference as is.
			this.fightDetails = FightTotalDetails.create();
		}
		
		public void reset()
		{
			ret = 0;
			fightDetails.reset();
		}
		
		public void assign(ref RoomCompleteFight b)
		{
			this.ret = b.ret;
			// Copies into the existing nested bean through its own assign rather than sharing b's
			// instance.
			this.fightDetails.assign(ref b.fightDetails);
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
			fightDetails = FightTotalDetails.create();
		}
		
		public static RoomCompleteFight create()
		{
			var bean = new RoomCompleteFight();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0) s.marshal1(4).marshal(ret);
			// pos marks the size before the tag. If the tag plus the nested bean added fewer than
			// 3 bytes, for example a tag and a lone zero terminator, resize cuts the field back
			// out.
			int pos = s.size();
			fightDetails.marshal(s.marshal1(122));
			if (s.size() - pos < 3) s.resize(pos);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;) {
				int code = s.unmarshalUInt1();
				int wire = code & 3;
				switch(code >> 2)
				{
					case 0:
						return s;
					case 1:
						ret = s.unmarshalInt(wire);
						break;
					case 30:
						s.unmarshalBean(fightDetails, wire);
						break;
					case 62:
						pIndex = s.unmarshalInt(wire);
						break;
					default:
						s.unmarshalSkipVar(wire);
						break;
				}
			}
		}
	}
}
