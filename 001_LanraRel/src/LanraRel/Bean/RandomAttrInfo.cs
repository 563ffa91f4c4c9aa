/*
 * Holds randomised card attribute data: two integers, a float bonus, and two nested
 * RecastingAttrInfo beans for the current and previous attributes. marshal writes the scalars when
 * they are non-zero and puts the float under a two-byte tag. It writes each nested bean under its
 * own tag and rolls back any nested bean that wrote nothing. unmarshal replaces both nested beans
 * through init and fills them from fields 7 and 8.
 */
using System;

namespace LanraRel.Bean
{
	//制卡属性信息
	public class RandomAttrInfo : IBean
	{
		public const int BEAN_TYPE = 2147287089;
				
		public int pIndex;
		//品阶 //不使用 
		public int quality;
		//fashion基础属性加成 
		public int statBonus;
		//pet基础属性加成比例 
		public float statBonusFloat;
		//属性信息 
		public RecastingAttrInfo recastingAttr;
		//上一次属性信息 
		public RecastingAttrInfo lastRecastingAttr;
		/// <summary>
		/// The passed recasting infos are used as given; fresh empty ones are created when null.
		/// </summary>
		public RandomAttrInfo(int quality, int statBonus, float statBonusFloat, RecastingAttrInfo recastingAttr, RecastingAttrInfo lastRecastingAttr)
		{
			this.quality = quality;
			this.statBonus = statBonus;
			this.statBonusFloat = statBonusFloat;
			// Unlike assign, this keeps the caller's objects themselves, so later changes made
			// through those references show up in this bean.
			this.recastingAttr = recastingAttr ?? RecastingAttrInfo.create();
			this.lastRecastingAttr = lastRecastingAttr ?? RecastingAttrInfo.create();
		}
		
		public RandomAttrInfo()
		{
			this.recastingAttr = RecastingAttrInfo.create();
			this.lastRecastingAttr = RecastingAttrInfo.create();
		}
		
		public void reset()
		{
			this.quality = 0;
			this.statBonus = 0;
			this.statBonusFloat = 0f;
			this.recastingAttr.reset();
			this.lastRecastingAttr.reset();
		}
		
		public void assign(ref RandomAttrInfo b)
		{
			this.quality = b.quality;
			this.statBonus = b.statBonus;
			this.statBonusFloat = b.statBonusFloat;
			// Copies into this bean's own nested objects instead of sharing b's.
			this.recastingAttr.assign(ref b.recastingAttr);
			this.lastRecastingAttr.assign(ref b.lastRecastingAttr);
		}

		public int Type()
		{
			return BEAN_TYPE;
		}
		
		/// <summary>
		/// ver = 0
		/// </summary>
		public int reType()
		{
			return 0;
		}
		
		/// <summary>
		/// 初始化的大小,不能小于0
		/// ver = 0
		/// </summary>
		public int initSize()
		{
			return 64;
		}
		
		public int getPIndex()
		{
			return this.pIndex;
		}
		
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		
		/// <summary>
		/// 最大大小
		/// ver = 256
		/// </summary>
		public int maxSize()
		{
			return 256;
		}
		
		public void init()
		{
			this.recastingAttr = RecastingAttrInfo.create();
			this.lastRecastingAttr = RecastingAttrInfo.create();
		}
				
		// @warning "Don't delete this line"
						
		public static RandomAttrInfo create()
		{
			RandomAttrInfo result = new RandomAttrInfo();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (0 != this.quality)
			{
			os.marshal1(1 << 2 | 0);
			os.marshal(this.quality);
			}
			if (0 != this.statBonus)
			{
			os.marshal1(2 << 2 | 0);
			os.marshal(this.statBonus);
			}
			// This is an exact comparison with 0f, so only a value of exactly zero is left out.
			if (0f != this.statBonusFloat)
			{
			// Tag 27 (field 6, wire type 3) followed by sub-type 8 for a float: (6<<2|3)<<8|8 =
			// 6920.
			os.marshal2((6 << 2 | 3) << 8 | 8);
			os.marshal(this.statBonusFloat);
			}
			int start = os.size();
			this.recastingAttr.marshal(os.marshal1(7 << 2 | 2));
			// Fewer than 3 bytes means only the tag and the nested terminating 0 were written, so
			// the empty bean is removed.
			if (os.size() - start < 3)
				os.resize(start);
			// start is taken again because writing the first nested bean has moved the end of the
			// stream.
			start = os.size();
			this.lastRecastingAttr.marshal(os.marshal1(8 << 2 | 2));
			if (os.size() - start < 3)
				os.resize(start);
			if (0 != this.pIndex)
			{
				os.marshal1(62 << 2 | 0);
				os.marshal(this.pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (; ;)
			{
				int tag = os.unmarshalUInt1();
				int type = tag & 0x03;
				switch (tag >> 2)
				{
				case 0: return os;
				case 1:
					this.quality = os.unmarshalInt(type);
					break;
				case 2:
					this.statBonus = os.unmarshalInt(type);
					break;
				// Field numbers 3 to 5 are not used here; if they arrive, they fall through to the
				// default skip.
				case 6:
					this.statBonusFloat = os.unmarshalFloat(type);
					break;
				case 7:
					os.unmarshalBean(this.recastingAttr, type);
					break;
				case 8:
					os.unmarshalBean(this.lastRecastingAttr, type);
					break;
				case 62:
					this.pIndex = os.unmarshalInt(type);
					break;
				default: os.unmarshalSkipVar(type); break;
				}
			}
		}		
	}
	
}
