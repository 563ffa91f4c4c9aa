/*
 * Has no payload fields of its own and carries only pIndex. marshal writes either nothing or the
 * pIndex field, then the terminating 0 tag, and unmarshal discards every other field id.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RequireHonorAdd : IBean
	{
		public const int BEAN_TYPE = 953;
		public int		pIndex;
		
		
		public RequireHonorAdd() 
		{
		}
		
		/// <summary>
		/// reset and assign have nothing to clear or copy, because pIndex is the only field and
		/// neither method touches it.
		/// </summary>
		public void reset() 
		{
		}
		
		public void assign(ref RequireHonorAdd b) 
		{
		}
	
		public Int32 Type() 
		{
			return BEAN_TYPE;
		}
	
		public Int32 reType() 
		{
			return 0;
		}

		public Int32 initSize() 
		{
			return 64;
		}

		public Int32 getPIndex() 
		{
			return pIndex;
		}
		
		public void setPIndex(Int32 pIndex) 
		{
			this.pIndex = pIndex;
		}

		public Int32 maxSize() 
		{
			return 256;
		}
		
		public void init()
		{
		}
		
		public static RequireHonorAdd create() 
		{
			RequireHonorAdd r = new RequireHonorAdd();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			init();
			
			for (;;) 
			{
				Int32 tag = s.unmarshalUInt1();
				Int32 tlen = tag & 0x3;
				switch (tag >> 2) 
				{
				case 0:
					return s;
				case 62:
					pIndex = s.unmarshalInt(tlen);
					break;
				default:
					s.unmarshalSkipVar(tlen);
					break;
				}
			}
		}
	}
}
