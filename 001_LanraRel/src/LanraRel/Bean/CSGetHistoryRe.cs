/*
 * Holds a list of CSHistory entries and converts it to and from the tagged OctetsStream format
 * that these beans share. marshal writes each non-empty field as a tag byte and then its value,
 * and it ends with a zero byte. In the tag byte, the upper six bits are the field id and the low
 * two bits are the wire type. unmarshal reads tags in a loop until that zero byte and skips any
 * field id it does not handle.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class CSGetHistoryRe : IBean
	{
		public const int BEAN_TYPE=3305;
		public int pIndex;
		public List<CSHistory> historys;
		public CSGetHistoryRe(ICollection<CSHistory> historys)
		{
			this.historys=new List<CSHistory>();
			if(historys!=null){
				this.historys.AddRange(historys);
			}
		}
		public CSGetHistoryRe()
		{
			historys=new List<CSHistory>();
		}
		public void reset()
		{
			historys.Clear();
		}
		public void assign (ref CSGetHistoryRe b)
		{
			historys.Clear();
			if(b.historys!=null){
				historys.AddRange(b.historys);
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
			this.pIndex=pIndex;
		}
		public int maxSize()
		{
			return 256;
		}
		public void init()
		{
			historys=new List<CSHistory>();
		}
		public static CSGetHistoryRe create(){
			CSGetHistoryRe b=new CSGetHistoryRe();
			return b;
		}
		public OctetsStream marshal (OctetsStream os)
		{
			//marshal for list <CSHistory>
			if(historys!=null&&historys.Count>0){
				// Tag 1794 is 0x0702. The first byte 0x07 gives field id 1 (0x07>>2) with wire
				// type 3, the list form. The second byte 0x02 gives element type 2, which
				// unmarshal reads back as xt=xb&7.
				os.marshal2(1794).marshalUInt(historys.Count);
				for(int i=0;i<historys.Count;i++){
					os.marshal(historys[i]);
				}
			}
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
				case 1:
					historys.Clear();
					if(xt!=3){
						os.unmarshalSkipVar(xt);
					}else{
						xb=os.unmarshalUInt1();
						if((xb>>3)!=0){
							os.unmarshalSkipVarSub(xb);
						}else{
							xt=xb&7;
							int size = os.unmarshalUInt();
							// The capacity cap of 0x10000 only limits the up-front allocation; the
							// loop still reads all size elements.
							historys.Capacity=(size<0x10000?size:0x10000);
							while(size>0){
								historys.Add(os.unmarshalBeanKV(CSHistory.create(),xt));
								size--;
							}
						}
					}
					break;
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
