/*
 * Request bean with no payload of its own. marshal writes only pIndex, as field 62 when it is
 * nonzero, then the 0 terminator, so an instance with pIndex 0 marshals to the single byte 0.
 * unmarshal accepts field 62 and skips every other field by its kind. reset and assign have
 * nothing to copy, because pIndex is handled apart from them.
 */
using System;

namespace LanraRel.Bean
{
	public class GetGuildAppliedRoles : IBean
	{
#region beantype
		public const int BEAN_TYPE = 311;
#endregion
		public int pIndex;

		public GetGuildAppliedRoles(){
		}

		public void reset(){
		}

		public void assign(ref GetGuildAppliedRoles b){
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

		public static GetGuildAppliedRoles create(){
			GetGuildAppliedRoles _ = new GetGuildAppliedRoles();
			return _;
		}

		public OctetsStream marshal(OctetsStream s){
			if (pIndex != 0)
				s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s){
			init();
			for(;;){
				int head = s.unmarshalUInt1();
				int type = head & 3;
				switch(head >> 2){
				case 0: return s;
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
