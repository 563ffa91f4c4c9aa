/*
 * Request bean that carries one giftId through an OctetsStream as field 1 (head 4) when it is
 * nonzero, plus pIndex as field 62 and a closing 0 byte. unmarshal stops at that 0, skips unknown
 * ids by their kind, and leaves giftId as it was if the field is absent.
 */
using System;

namespace LanraRel.Bean
{
	public class GetGiftRate : IBean
	{
#region beantype
		public const int BEAN_TYPE = 592;
#endregion
		public int pIndex;
		public int giftId;

		public GetGiftRate(int giftId){
			this.giftId = giftId;
		}

		public GetGiftRate(){
		}

		public void reset(){
			giftId = 0;
		}

		public void assign(ref GetGiftRate b){
			giftId = b.giftId;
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
			return 2048;
		}

		public void init(){
		}

		public static GetGiftRate create(){
			GetGiftRate _ = new GetGiftRate();
			return _;
		}

		public OctetsStream marshal(OctetsStream s){
			if (giftId != 0)
				s.marshal1(4).marshal(giftId);
			if (pIndex != 0)
				s.marshal1(248).marshal(pIndex);
			// The 0 byte is the head that unmarshal stops on; without it the reader would run on
			// into whatever bytes follow.
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s){
			init();
			for(;;){
				int head = s.unmarshalUInt1();
				int type = head & 3;
				switch(head >> 2){
				case 0: return s;
				case 1:  // type=4;
					giftId = s.unmarshalInt(type);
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
