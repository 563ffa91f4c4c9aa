/*
 * Carries a list of GiftRate beans and a giftId through an OctetsStream. marshal writes the list
 * as container field 1, giftId as field 2, pIndex as field 62, and then a 0 terminator. An empty
 * list and zero values are left out. unmarshal calls init to get a fresh list, then decodes head
 * bytes until the 0. reset and assign cover giftRates and giftId but leave pIndex alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GetGiftRateRe : IBean
	{
#region beantype
		public const int BEAN_TYPE = 593;
#endregion
		public int pIndex;
		public List<GiftRate> giftRates;
		public int giftId;

		public GetGiftRateRe(ICollection<GiftRate> giftRates, int giftId){
			this.giftRates = new List<GiftRate>();
			if (giftRates != null)
				this.giftRates.AddRange(giftRates);
			this.giftId = giftId;
		}

		public GetGiftRateRe(){
			giftRates = new List<GiftRate>();
		}

		public void reset(){
			giftRates.Clear();
			giftId = 0;
		}

		public void assign(ref GetGiftRateRe b){
			giftRates.Clear();
			if (b.giftRates != null)
				giftRates.AddRange(b.giftRates);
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
			giftRates = new List<GiftRate>();
		}

		public static GetGiftRateRe create(){
			GetGiftRateRe _ = new GetGiftRateRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream s){
			if (giftRates != null && giftRates.Count > 0){
				// 1794 is 0x0702: field 1, kind 3, with element kind 2, which unmarshal reads back
				// with unmarshalBeanKV.
				s.marshal2(1794).marshalUInt(giftRates.Count);
				for(int i0 = 0; i0 < giftRates.Count; i0++){
					s.marshal(giftRates[i0]);
				}
			}
			if (giftId != 0)
				s.marshal1(8).marshal(giftId);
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
				case 1:  // type=7;
					giftRates.Clear();
					// Because the list was cleared first, a field 1 that is not a container, or is
					// a container of another form, leaves giftRates empty.
					if (type != 3){
						s.unmarshalSkipVar(type);
						break;
					}
					type = s.unmarshalUInt1();
					if ((type >> 3) != 0){
						s.unmarshalSkipVarSub(type);
						break;
					}
					type &= 7;
					int size0 = s.unmarshalUInt();
					// The capacity is only a hint capped at 65536; all size0 entries are still
					// read by the loop.
					if (size0 >= 65536)
					giftRates.Capacity = 65536;
					else
					giftRates.Capacity = size0;
					for(; size0 > 0; size0--){
						giftRates.Add(s.unmarshalBeanKV(GiftRate.create(), type));
					}
					break;
				case 2:  // type=8;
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
