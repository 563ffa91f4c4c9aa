/*
 * Carries the server's reply to a pet spirit upgrade and converts it to and from a tagged byte
 * stream through OctetsStream. marshal writes a field only when it is non-zero or non-empty. Each
 * written field is preceded by a one-byte tag holding the field number shifted left by two and a
 * two-bit wire type, and a 0 tag closes the bean. unmarshal reads tags until that 0, dispatches on
 * the field number and skips numbers it does not know. The other members build, clear and copy the
 * fields and report the type id and size limits.
 */
using System;

namespace LanraRel.Bean
{
	//宠物升级精灵 (server --> client)
	public class PetUpSpiritRe : IBean
	{
		public const int BEAN_TYPE = 121804;
				
		/// <summary>
		/// Travels as field 62 like the other fields, but reset and assign leave it untouched; only
		/// setPIndex and unmarshal change it.
		/// </summary>
		public int pIndex;
		//是否获得精灵 
		public int ret;
		//错误信息 
		public string errorMsg;
		//是否暴击 
		public bool crit;
		//精灵等级 
		public int spiritLevel;
		//精灵类型 
		public int spiritType;
		//宠物职业 
		public int petCareer;
		//原属性精灵等级 
		public int oldSpiritLevel;
		public PetUpSpiritRe(int ret, string errorMsg, bool crit, int spiritLevel, int spiritType, int petCareer, int oldSpiritLevel)
		{
			this.ret = ret;
			// Null is stored as empty so that marshal can read errorMsg.Length without a null
			// check.
			this.errorMsg = errorMsg == null ? string.Empty : errorMsg;
			this.crit = crit;
			this.spiritLevel = spiritLevel;
			this.spiritType = spiritType;
			this.petCareer = petCareer;
			this.oldSpiritLevel = oldSpiritLevel;
		}
		
		public PetUpSpiritRe()
		{
			this.errorMsg = string.Empty;
		}
		
		public void reset()
		{
			ret = 0;
			errorMsg = string.Empty;
			crit = false;
			spiritLevel = 0;
			spiritType = 0;
			petCareer = 0;
			oldSpiritLevel = 0;
		}
		
		public void assign(ref PetUpSpiritRe b)
		{
			this.ret = b.ret;
			this.errorMsg = b.errorMsg == null ? string.Empty : b.errorMsg;
			this.crit = b.crit;
			this.spiritLevel = b.spiritLevel;
			this.spiritType = b.spiritType;
			this.petCareer = b.petCareer;
			this.oldSpiritLevel = b.oldSpiritLevel;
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
			this.errorMsg = string.Empty;
		}
				
		// @warning "Don't delete this line"
						
		public static PetUpSpiritRe create()
		{
			PetUpSpiritRe result = new PetUpSpiritRe();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (0 != this.ret)
			{
			// Tag 4 is field 1 with wire type 0, the type these beans use for integers.
			os.marshal1(1 << 2 | 0);
			os.marshal(this.ret);
			}
			if (this.errorMsg.Length > 0)
			{
			// Tag 9 is field 2 with wire type 1, used for strings; an empty message is never
			// written.
			os.marshal1(2 << 2 | 1);
			os.marshal(this.errorMsg);
			}
			if (this.crit)
			{
			os.marshal1(3 << 2 | 0);
			// crit is sent as the integer 1 under tag 12; false sends nothing, and the reader
			// treats any non-zero value as true.
			os.marshal1(1);
			}
			if (0 != this.spiritLevel)
			{
			os.marshal1(4 << 2 | 0);
			os.marshal(this.spiritLevel);
			}
			if (0 != this.spiritType)
			{
			os.marshal1(5 << 2 | 0);
			os.marshal(this.spiritType);
			}
			if (0 != this.petCareer)
			{
			os.marshal1(6 << 2 | 0);
			os.marshal(this.petCareer);
			}
			if (0 != this.oldSpiritLevel)
			{
			os.marshal1(7 << 2 | 0);
			os.marshal(this.oldSpiritLevel);
			}
			if (0 != this.pIndex)
			{
				// Tag 248 is field 62 shifted left by two, with wire type 0.
				os.marshal1(62 << 2 | 0);
				os.marshal(this.pIndex);
			}
			// The 0 tag ends the bean, and unmarshal stops when it reads it.
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (; ;)
			{
				int tag = os.unmarshalUInt1();
				// The low two bits give the wire type that is passed to the reader so it decodes
				// the value as written; the rest is the field number. For example, tag 9 gives
				// type 1 and field 2.
				int type = tag & 0x03;
				switch (tag >> 2)
				{
				case 0: return os;
				case 1:
					this.ret = os.unmarshalInt(type);
					break;
				case 2:
					this.errorMsg = os.unmarshalString(type);
					break;
				case 3:
					this.crit = (os.unmarshalInt(type) != 0);
					break;
				case 4:
					this.spiritLevel = os.unmarshalInt(type);
					break;
				case 5:
					this.spiritType = os.unmarshalInt(type);
					break;
				case 6:
					this.petCareer = os.unmarshalInt(type);
					break;
				case 7:
					this.oldSpiritLevel = os.unmarshalInt(type);
					break;
				case 62:
					this.pIndex = os.unmarshalInt(type);
					break;
				// Unknown fields are consumed according to their wire type, so the fields after
				// them still line up.
				default: os.unmarshalSkipVar(type); break;
				}
			}
		}		
	}
}
