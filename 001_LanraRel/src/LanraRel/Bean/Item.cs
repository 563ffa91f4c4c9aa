/*
 * Describes one item entry: an id, a count, a newly-obtained flag and optional lists of equipment
 * details and map details, each list element being a nested bean. marshal writes each non-default
 * field behind a tag byte: the ints and the flag as fields 1 to 3, the two lists as collection
 * fields 11 and 12, then pIndex as field 62 and the end marker. unmarshal gets new lists from init
 * and decodes each nested element into a freshly created bean via unmarshalBeanKV.
 */
using Unique;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{

    //单个道具
    public class Item: IBean
    {
        public const int BEAN_TYPE = 2147287042;

        public int pIndex;
        public int itemId;//道具Id
        public int itemNum;//道具数量，对于equip类型该值无效
        public bool newGet;//是否该道具为新获取的
        public List<ServerEquipItem> equipInfo;//装备类型需要发送更加详细的装备信息，如强化、镶嵌等信息
        public List<MapItem> mapInfo;//地图类型需要详细的地图信息


        public Item(int itemId, int itemNum, bool newGet, ICollection<ServerEquipItem> equipInfo, ICollection<MapItem> mapInfo)
        {
            this.itemId = itemId;
            this.itemNum = itemNum;
            this.newGet = newGet;
            // The constructor copies both collections into lists of its own; a null argument
            // leaves that list empty.
            this.equipInfo = new List<ServerEquipItem>();
            if(equipInfo!=null)
                this.equipInfo.AddRange(equipInfo);
            this.mapInfo = new List<MapItem>();
            if(mapInfo!=null)
                this.mapInfo.AddRange(mapInfo);
        }

        public Item()
        {
            this.equipInfo = new List<ServerEquipItem>();
            this.mapInfo = new List<MapItem>();
        }

        public void reset()
        {
            itemId = 0;
            itemNum = 0;
            newGet = false;
            equipInfo.Clear();
            mapInfo.Clear();
        }

        public void assign(ref Item b)
        {
            this.itemId = b.itemId;
            this.itemNum = b.itemNum;
            this.newGet = b.newGet;
            equipInfo.Clear();
            if(b.equipInfo!=null)
                equipInfo.AddRange(b.equipInfo);
            mapInfo.Clear();
            if(b.mapInfo!=null)
                mapInfo.AddRange(b.mapInfo);
        }

        public int Type()
        {
            return Item.BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 1 << 4;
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
            return 65536;
        }

        public void init()
        {
            this.equipInfo = new List<ServerEquipItem>();
            this.mapInfo = new List<MapItem>();
        }

        public static Item create()
        {
            Item v = new Item();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (itemId != 0)
			{
				os.marshal1(1<<2 | Octets.MARSHALn);
				os.marshal(itemId);
			}
		
    		if (itemNum != 0)
			{
				os.marshal1(2<<2 | Octets.MARSHALn);
				os.marshal(itemNum);
			}
		
			if (newGet)
			{
				// The flag is written only when true, as field 3 with a single byte 1; unmarshal
				// treats any non-zero value as true.
				os.marshal1(3<<2 | Octets.MARSHALn);
				os.marshal1(1);
			}
		
    		if (equipInfo != null && equipInfo.Count > 0)
    		{
				// 47<<8 | 2: the high byte 47 decodes as field id 11 (47 >> 2) with type code 3
				// (47 & 3), and the low byte 2 is the element kind for nested beans.
				os.marshal2(47<<8 | 2);
				os.marshalUInt(equipInfo.Count);
				foreach (ServerEquipItem _v in equipInfo)
				{
				    os.marshal(_v);
				}
    		}
		
    		if (mapInfo != null && mapInfo.Count > 0)
    		{
				// 51 >> 2 = 12 and 51 & 3 = 3, so this header lands in case 12, with the same bean
				// element kind 2.
				os.marshal2(51<<8 | 2);
				os.marshalUInt(mapInfo.Count);
				foreach (MapItem _v in mapInfo)
				{
				    os.marshal(_v);
				}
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
			// init replaces the two lists but leaves itemId, itemNum and newGet, so on a reused
			// object those keep their old values when the stream omits them.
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
					itemId = os.unmarshalInt(second);
					break;
				
				case 2:
					itemNum = os.unmarshalInt(second);
					break;
				
				case 3:
					newGet = os.unmarshalInt(second) != 0;
					break;
				
				case 11:
    				equipInfo.Clear();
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
							// The capacity hint stops at 65536. Each element is read into a newly
							// created ServerEquipItem, so decoded entries never share an instance.
							equipInfo.Capacity = (n < (1<<16)) ? n : (1<<16);
							for (;n > 0;--n)
							{
								equipInfo.Add(os.unmarshalBeanKV(ServerEquipItem.create(), third));
							}
						}
					}
					break;
				
				case 12:
    				mapInfo.Clear();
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
							mapInfo.Capacity = (n < (1<<16)) ? n : (1<<16);
							for (;n > 0;--n)
							{
								mapInfo.Add(os.unmarshalBeanKV(MapItem.create(), third));
							}
						}
					}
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
