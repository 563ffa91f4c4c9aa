/*
 * Carries no payload besides pIndex, so marshal writes at most the pIndex field and then the zero
 * terminator. The pIndex tag is 248, which unmarshal reads as field id 62 with wire type 0.
 * unmarshal loops until the terminator and skips every other field id by its wire type.
 */
using System;
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class CSGetInfo : IBean
	{
		public const int BEAN_TYPE=3302;
		public int pIndex;
		public CSGetInfo()
		{
		}
		public void reset()
		{
		}
		public void assign (ref CSGetInfo b)
		{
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
			this.pIndex=pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		public void init()
		{
		}
		public static CSGetInfo create(){
			CSGetInfo b=new CSGetInfo();
			return b;
		}
		public OctetsStream marshal (OctetsStream os)
		{
			if(pIndex!=0){
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		public OctetsStream unmarshal (OctetsStream os)
		{
			init();
			for(;;){
				int xb=os.unmarshalUInt1();
				int xt=xb&3;
				switch(xb>>2){
				case 0:
					return os;
				case 62:
					pIndex=os.unmarshalInt(xt);
					break;
				default:
					os.unmarshalSkipVar(xt);
					break;
				}
			}
		}
	}
}
