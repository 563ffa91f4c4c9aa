/*
 * Holds another player's armory data as a list of int ids and a list of CArmory2 beans.
 * Constructors and init create both lists, reset and assign work on them in place, and unmarshal
 * first swaps in fresh lists through init. On the wire, armoriesId is field 1 and armories field
 * 2; each is sent as a collection with a count and its elements, and is omitted when empty.
 */
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	
	//其他玩家的军械信息
	public class OtherRoleArsenalInfo : IBean
	{
		public const int BEAN_TYPE = 252;
	
		public int pIndex;
		public List<int> armoriesId;
		public List<CArmory2> armories;
		
		public OtherRoleArsenalInfo(ICollection<int> armoriesId, ICollection<CArmory2> armories)
		{
			this.armoriesId = new List<int>();
			if (null != armoriesId)
			{
				this.armoriesId.AddRange(armoriesId);
			}
			this.armories = new List<CArmory2>();
			if (null != armories)
			{
				this.armories.AddRange(armories);
			}
		}
	
		public OtherRoleArsenalInfo()
		{
			armoriesId = new List<int>();
			armories = new List<CArmory2>();
		}
	
		public void reset()
		{
			armoriesId.Clear();
			armories.Clear();
		}
	
		/// <summary>
		/// Copies entries from b's lists into this bean's own lists. A null list in b leaves the
		/// matching list empty, and pIndex is not copied.
		/// </summary>
		public void assign(ref OtherRoleArsenalInfo b)
		{
			armoriesId.Clear();
			if (null != b.armoriesId)
			{
				armoriesId.AddRange(b.armoriesId);
			}
			armories.Clear();
			if (null != b.armories)
			{
				armories.AddRange(b.armories);
			}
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
			return 1024;
		}
	
		public void init()
		{
			armoriesId = new List<int>();
			armories = new List<CArmory2>();
		}
	
		public static OtherRoleArsenalInfo create()
		{
			OtherRoleArsenalInfo m = new OtherRoleArsenalInfo();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			if (null != armoriesId && armoriesId.Count > 0)
			{
				// 1792 is 7 * 256 + 0: tag 7 is field 1 with kind 3, and element kind 0 is used
				// for the int ids. 2818 for armories is field 2 with element kind 2 for beans.
				os.marshal2(1792).marshalUInt(armoriesId.Count);
				for (int _i = 0; _i < armoriesId.Count; _i++)
				{
					os.marshal(armoriesId[_i]);
				}
			}
			if (null != armories && armories.Count > 0)
			{
				os.marshal2(2818).marshalUInt(armories.Count);
				for (int _i = 0; _i < armories.Count; _i++)
				{
					os.marshal(armories[_i]);
				}
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (;;)
			{
				// BEGIN AUTO SERIZLIZE
				int n = os.unmarshalUInt1();
				int t = n & 3;
				switch (n >> 2)
				{
				case 0:
					return os;
				case 1:
					{
						armoriesId.Clear();
						// Only a kind-3 value is read as a list; anything else is skipped and
						// armoriesId stays empty.
						if (t != 3)
						{
							os.unmarshalSkipVar(t);
							break;
						}
						t = os.unmarshalUInt1();
						if ((t >> 3) != 0)
						{
							os.unmarshalSkipVarSub(t);
							break;
						}
						t &= 7;
						int _c = os.unmarshalUInt();
						armoriesId.Capacity = _c < 65536 ? _c : 65536;
						for (; _c > 0; _c--)
						{
							// Each id is read with the element kind taken from the low 3 bits of
							// the sub byte.
							armoriesId.Add(os.unmarshalIntKV(t));
						}
						break;
					}
				case 2:
					{
						armories.Clear();
						if (t != 3)
						{
							os.unmarshalSkipVar(t);
							break;
						}
						t = os.unmarshalUInt1();
						if ((t >> 3) != 0)
						{
							os.unmarshalSkipVarSub(t);
							break;
						}
						t &= 7;
						int _c = os.unmarshalUInt();
						armories.Capacity = _c < 65536 ? _c : 65536;
						for (; _c > 0; _c--)
						{
							armories.Add(os.unmarshalBeanKV(CArmory2.create(), t));
						}
						break;
					}
				case 62:
					{
						pIndex = os.unmarshalInt(t);
						break;
					}
				default:
					os.unmarshalSkipVar(t);
					break;
				}
			}
		}
	}
}
