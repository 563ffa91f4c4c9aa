/*
 * Request bean naming a recipe, the positions of the input materials and how many times to run it.
 * marshal writes recipeId as field 1, the position list as collection field 2, count as field 3
 * and pIndex as field 62, skipping zeros and empty lists, then the end marker. unmarshal rebuilds
 * the list from a new instance and stops at field id 0.
 */
using Unique;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    //启动配方，关闭配方需要用到活动配方id
    public class ItemRecipe: IBean
    {
        public const int BEAN_TYPE = 135;

        public int pIndex;
        public int recipeId;//活动配方id
        public List<int> inputPos;//材料位置
        public int count;//制造次数


        public ItemRecipe(int recipeId, ICollection<int> inputPos, int count)
        {
            this.recipeId = recipeId;
            this.inputPos = new List<int>();
            if(inputPos!=null)
                this.inputPos.AddRange(inputPos);
            // The position list is copied, so the caller's collection can change afterwards
            // without affecting this bean.
            this.count = count;
        }

        public ItemRecipe()
        {
            this.inputPos = new List<int>();
        }

        public void reset()
        {
            recipeId = 0;
            inputPos.Clear();
            count = 0;
        }

        public void assign(ref ItemRecipe b)
        {
            this.recipeId = b.recipeId;
            inputPos.Clear();
            if(b.inputPos!=null)
                inputPos.AddRange(b.inputPos);
            this.count = b.count;
        }

        public int Type()
        {
            return ItemRecipe.BEAN_TYPE;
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
            this.inputPos = new List<int>();
        }

        public static ItemRecipe create()
        {
            ItemRecipe v = new ItemRecipe();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (recipeId != 0)
			{
				os.marshal1(1<<2 | Octets.MARSHALn);
				os.marshal(recipeId);
			}
		
    		if (inputPos != null && inputPos.Count > 0)
    		{
				// 11<<8 reads back as field id 2 (11 >> 2) with type code 3 (11 & 3), matching
				// case 2; the low byte 0 is the element kind for ints.
				os.marshal2(11<<8);
				os.marshalUInt(inputPos.Count);
				foreach (int _v in inputPos)
				{
				    os.marshal(_v);
				}
    		}
		
    		if (count != 0)
			{
				os.marshal1(3<<2 | Octets.MARSHALn);
				os.marshal(count);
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
					recipeId = os.unmarshalInt(second);
					break;
				
				case 2:
    				// Clearing here means a second occurrence of field 2 replaces the first rather
    				// than appending to it.
    				inputPos.Clear();
					if (second != Octets.MARSHALc)
					{
						os.unmarshalSkipVar(second);
					}
					else
					{
						int third = os.unmarshalUInt1();
						if (third >> 3 != 0)
						{
							os.unmarshalSkipVarSub(third);
						}
						else
						{
							third &= 7;
							int n = os.unmarshalUInt();
							// Example: a count of 3 gives capacity 3. A count of 100000 gives
							// capacity 65536, and the list grows as the remaining elements are
							// added.
							inputPos.Capacity = (n < (1<<16)) ? n : (1<<16);
							for (;n > 0;--n)
							{
								inputPos.Add(os.unmarshalIntKV(third));
							}
						}
					}
					break;
				
				case 3:
					// count is written after the list, but unmarshal accepts fields in any order
					// because each tag names its own field.
					count = os.unmarshalInt(second);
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
