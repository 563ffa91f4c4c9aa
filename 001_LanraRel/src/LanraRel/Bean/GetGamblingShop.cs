/*
 * Carries a needRefresh value and a pIndex through an OctetsStream as a list of tagged fields.
 * marshal writes each nonzero field as a head byte followed by its value, then a closing 0 byte.
 * The head byte is the field id times four plus a kind in the low two bits. unmarshal reads heads
 * until that 0 and fills the fields it knows. A field absent from the stream keeps the value the
 * object already held.
 */
using System;

namespace LanraRel.Bean
{
	public class GetGamblingShop : IBean
	{
#region beantype
		public const int BEAN_TYPE = 197;
#endregion
		public int pIndex;
		public int needRefresh;

		public GetGamblingShop(int needRefresh){
			this.needRefresh = needRefresh;
		}

		public GetGamblingShop(){
		}

		public void reset(){
			needRefresh = 0;
		}

		public void assign(ref GetGamblingShop b){
			needRefresh = b.needRefresh;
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
			return 256;
		}

		public void init(){
		}

		public static GetGamblingShop create(){
			GetGamblingShop _ = new GetGamblingShop();
			return _;
		}

		public OctetsStream marshal(OctetsStream s){
			if (needRefresh != 0)
				s.marshal1(4).marshal(needRefresh);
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
				case 1:  // type=4;
					needRefresh = s.unmarshalInt(type);
					break;
				case 62:  // type=248;
					pIndex = s.unmarshalInt(type);
					break;
				default:
					// Unknown field ids are skipped according to their kind, so a stream carrying
					// extra fields still parses.
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
