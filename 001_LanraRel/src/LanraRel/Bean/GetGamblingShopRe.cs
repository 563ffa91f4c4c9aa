/*
 * Carries a refresh count and a list of GamblingShopItem beans through an OctetsStream, in the
 * same tagged layout as its request bean. Nonzero scalars get a head byte and a value, the
 * non-empty list goes out as a container, and a 0 byte ends the bean. unmarshal first calls init,
 * which swaps in a new empty products list. It then loops over head bytes until it reads the 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GetGamblingShopRe : IBean
	{
#region beantype
		public const int BEAN_TYPE = 198;
#endregion
		public int pIndex;
		public int refreshedNum;
		public List<GamblingShopItem> products;

		public GetGamblingShopRe(int refreshedNum, ICollection<GamblingShopItem> products){
			this.refreshedNum = refreshedNum;
			this.products = new List<GamblingShopItem>();
			if (products != null)
				this.products.AddRange(products);
		}

		public GetGamblingShopRe(){
			products = new List<GamblingShopItem>();
		}

		public void reset(){
			refreshedNum = 0;
			products.Clear();
		}

		public void assign(ref GetGamblingShopRe b){
			refreshedNum = b.refreshedNum;
			products.Clear();
			if (b.products != null)
				products.AddRange(b.products);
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
			products = new List<GamblingShopItem>();
		}

		public static GetGamblingShopRe create(){
			GetGamblingShopRe _ = new GetGamblingShopRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream s){
			if (refreshedNum != 0)
				s.marshal1(4).marshal(refreshedNum);
			if (products != null && products.Count > 0){
				// 2818 is 0x0B02. The head byte 0x0B is field 2 with kind 3 (container), and 0x02
				// is the element kind that unmarshal reads into type after the head. The count
				// follows, then each item.
				s.marshal2(2818).marshalUInt(products.Count);
				for(int i0 = 0; i0 < products.Count; i0++){
					s.marshal(products[i0]);
				}
			}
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
					refreshedNum = s.unmarshalInt(type);
					break;
				case 2:  // type=11;
					products.Clear();
					// products is cleared before these checks, so a container of the wrong kind or
					// form leaves the list empty rather than partly filled.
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
					// Only the preallocation is capped at 65536. The loop below still reads all
					// size0 items and lets the list grow past the cap.
					if (size0 >= 65536)
					products.Capacity = 65536;
					else
					products.Capacity = size0;
					for(; size0 > 0; size0--){
						products.Add(s.unmarshalBeanKV(GamblingShopItem.create(), type));
					}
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
