/*
 * Response bean with a list of produced bag items and a result code. marshal writes the list as
 * collection field 1 of nested beans, isSuccess as field 2 when non-zero, pIndex as field 62 and
 * the end marker. unmarshal replaces the list through init, reads each element into a new BagItem
 * and loops until field id 0.
 */
using Unique;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    //制造物品的反馈，制造成功的道具或装备
    public class ItemRecipeRe: IBean
    {
        public const int BEAN_TYPE = 136;

        public int pIndex;
        public List<BagItem> product;
        public int isSuccess;//0成功，1失败，2材料不足


        public ItemRecipeRe(ICollection<BagItem> product, int isSuccess)
        {
            this.product = new List<BagItem>();
            if(product!=null)
                this.product.AddRange(product);
            this.isSuccess = isSuccess;
        }

        public ItemRecipeRe()
        {
            this.product = new List<BagItem>();
        }

        public void reset()
        {
            product.Clear();
            isSuccess = 0;
        }

        /// <summary>
        /// assign leaves pIndex alone and treats a null product list on b as empty.
        /// </summary>
        public void assign(ref ItemRecipeRe b)
        {
            product.Clear();
            if(b.product!=null)
                product.AddRange(b.product);
            this.isSuccess = b.isSuccess;
        }

        public int Type()
        {
            return ItemRecipeRe.BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 1 << 6;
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
            return 1 << 8;
        }

        public void init()
        {
            this.product = new List<BagItem>();
        }

        public static ItemRecipeRe create()
        {
            ItemRecipeRe v = new ItemRecipeRe();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (product != null && product.Count > 0)
    		{
				// 7<<8 | 2 puts field id 1 (7 >> 2) with type code 3 (7 & 3) in the high byte. The
				// low byte holds element kind 2, which is used for nested beans.
				os.marshal2(7<<8 | 2);
				os.marshalUInt(product.Count);
				foreach (BagItem _v in product)
				{
				    os.marshal(_v);
				}
    		}
		
    		if (isSuccess != 0)
			{
				os.marshal1(2<<2 | Octets.MARSHALn);
				os.marshal(isSuccess);
			}
		
			if (pIndex != 0)
			{
				os.marshal1(62<<2 | Octets.MARSHALn);
				os.marshal(pIndex);
			}
			return os.marshal1(Octets.MARSHAL0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (;;) 
			{
				int first = os.unmarshalUInt1();
				int second = first & 0x3;
				switch (first >> 2)
				{
				case 0:
					return os;
		
				case 1:
    				product.Clear();
					if (second != Octets.MARSHALc)
					{
						os.unmarshalSkipVar(second);
					}
					else
					{
						int third = os.unmarshalUInt1();
						if (third >> 3 != 0)
						{
							// A sub-header with bits set from bit 3 upward is not read as a list;
							// the value is skipped and product stays empty.
							os.unmarshalSkipVarSub(third);
						}
						else
						{
							third &= 7;
							int n = os.unmarshalUInt();
							product.Capacity = (n < (1<<16)) ? n : (1<<16);
							for (;n > 0;--n)
							{
								// Each element gets its own BagItem from create, which
								// unmarshalBeanKV fills using the element kind held in third.
								product.Add(os.unmarshalBeanKV(BagItem.create(), third));
							}
						}
					}
					break;
				
				case 2:
					isSuccess = os.unmarshalInt(second);
					break;
				
					case 62:
					pIndex = os.unmarshalInt(second);
					break;
				default:
					os.unmarshalSkipVar(second);
					break;
				}
			}
		}
		

    }
}
