/*
 * Request bean that names a guild and another role id, sent as two long fields (ids 1 and 2, heads
 * 4 and 8), then pIndex at field 62 and a 0 terminator. An id is left out of the stream when it is
 * zero. init does nothing, so unmarshal leaves an absent field at whatever value it held before.
 */
using System;

namespace LanraRel.Bean
{
	public class GetGuildBasicInfo : IBean
	{
#region beantype
		public const int BEAN_TYPE = 287;
#endregion
		public int pIndex;
		public long guildId;
		public long otherRid;

		public GetGuildBasicInfo(long guildId, long otherRid){
			this.guildId = guildId;
			this.otherRid = otherRid;
		}

		public GetGuildBasicInfo(){
		}

		public void reset(){
			guildId = 0L;
			otherRid = 0L;
		}

		public void assign(ref GetGuildBasicInfo b){
			guildId = b.guildId;
			otherRid = b.otherRid;
		}

		public int Type(){
			return BEAN_TYPE;
		}

		public int reType(){
			return 0;
		}

		public int initSize(){
			return 64;
		}

		public int getPIndex(){
			return pIndex;
		}

		public void setPIndex(int pIndex){
			this.pIndex = pIndex;
		}

		public int maxSize(){
			return 1024;
		}

		public void init(){
		}

		public static GetGuildBasicInfo create(){
			GetGuildBasicInfo _ = new GetGuildBasicInfo();
			return _;
		}

		public OctetsStream marshal(OctetsStream s){
			if (guildId != 0L)
				s.marshal1(4).marshal(guildId);
			if (otherRid != 0L)
				s.marshal1(8).marshal(otherRid);
			if (pIndex != 0)
				s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s){
			init();
			for(;;){
				int head = s.unmarshalUInt1();
				int type = head & 3;
				// head >> 2 is the field id and head & 3 is its kind. For head 8 that gives field
				// 2 with kind 0, which is otherRid.
				switch(head >> 2){
				case 0: return s;
				case 1:  // type=4;
					guildId = s.unmarshalLong(type);
					break;
				case 2:  // type=8;
					otherRid = s.unmarshalLong(type);
					break;
				case 62:  // type=248;
					pIndex = s.unmarshalInt(type);
					break;
				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
