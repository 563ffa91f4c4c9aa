/*
 * Carries a result code, a god stone id and its new quality as a tagged binary message of type
 * 824. marshal writes each non-zero field as a one-byte tag followed by its value, then writes a
 * zero byte to end the message. The tag is the field number shifted left by two, with the wire
 * type in the low two bits. unmarshal reads tags until that zero byte and stores each value by its
 * field number.
 */
using System;

namespace LanraRel.Bean
{
	public class GodStoneQualityUpRe : IBean
	{
		public const int BEAN_TYPE = 824;
		public int pIndex;
		public int ret;
		public int godStoneId;
		public int newQuality;
		
		public
		GodStoneQualityUpRe(int ret, int godStoneId, int newQuality)
		{
			this.ret = ret;
			this.godStoneId = godStoneId;
			this.newQuality = newQuality;
		}
		
		public
		GodStoneQualityUpRe()
		{
		}
		
		public void reset()
		{
			ret = 0;
			godStoneId = 0;
			newQuality = 0;
		}
		
		public void assign(ref GodStoneQualityUpRe b)
		{
			ret = b.ret;
			godStoneId = b.godStoneId;
			newQuality = b.newQuality;
		}
		
		public int Type()
		{
			return 824;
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
			return 256;
		}
		
		public void init()
		{
		}
		
		public static
		GodStoneQualityUpRe create()
		{
			GodStoneQualityUpRe ret = new GodStoneQualityUpRe();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			// Zero fields are left out, so a fresh object reads them back as zero. Tag 4 is field
			// 1 with wire type 0.
			if (ret != 0)
			{
				os.marshal1(4).marshal(ret);
			}
			if (godStoneId != 0)
			{
				os.marshal1(8).marshal(godStoneId);
			}
			if (newQuality != 0)
			{
				os.marshal1(12).marshal(newQuality);
			}
			if (pIndex != 0)
			{
				// 248 is 62 shifted left by two, the slot every bean in this set uses for pIndex.
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init is empty here, so on a reused object any field missing from the stream keeps
			// its old value.
			init();
			
			for (;;)
			{
				int iv = os.unmarshalUInt1();
				int type = iv & 3;
				
				switch (iv >> 2)
				{
					case 0:
						// eof
						return os;
					
					case 1:
						// int ret
						ret = os.unmarshalInt(type);
						break;
					case 2:
						// int godStoneId
						godStoneId = os.unmarshalInt(type);
						break;
					case 3:
						// int newQuality
						newQuality = os.unmarshalInt(type);
						break;
					case 62:
						pIndex = os.unmarshalInt(type);
						break;
					
					default:
						// Unknown field numbers are skipped by their wire type, so a message
						// carrying extra fields still decodes.
						os.unmarshalSkipVar(type);
						break;
				}
			}
		}
		
		
	}
}
