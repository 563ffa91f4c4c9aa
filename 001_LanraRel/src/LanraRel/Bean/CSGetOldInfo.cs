/*
 * Has no payload besides pIndex. marshal writes pIndex under tag 248 only when it is nonzero and
 * always closes with a zero byte. unmarshal reads tags until that zero byte, stores field 62
 * (248>>2) into pIndex and skips every other id by its wire type.
 */
using System;
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class CSGetOldInfo : IBean
	{
		public const int BEAN_TYPE=3352;
		public int pIndex;
		public CSGetOldInfo()
		{
		}
		public void reset()
		{
		}
		public void assign (ref CSGetOldInfo b)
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
		public static CSGetOldInfo create(){
			CSGetOldInfo b=new CSGetOldInfo();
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
