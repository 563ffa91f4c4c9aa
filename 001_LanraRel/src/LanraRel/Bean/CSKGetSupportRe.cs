/*
 * Carries a result code, round and group ids, a list of CSRid beans and a list of ints, and
 * converts them to and from the tagged OctetsStream format. Scalars are written only when nonzero
 * and lists only when non-empty. Each list is written as a two-byte tag, then a count, then its
 * elements. unmarshal calls init to start from new empty lists, then reads fields until the zero
 * terminator byte.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class CSKGetSupportRe : IBean
	{
		public const int BEAN_TYPE=3410;
		public int pIndex;
		public int ret;
		public int roundId;
		public int groupId;
		public List<CSRid> csRids;
		public List<int> supporterNums;
		/// <summary>
		/// csRids and supporterNums are copied into new lists, so the caller's collections stay
		/// separate. A null collection leaves its list empty.
		/// </summary>
		public CSKGetSupportRe(int ret, int roundId, int groupId, ICollection<CSRid> csRids, ICollection<int> supporterNums)
		{
			this.ret=ret;
			this.roundId=roundId;
			this.groupId=groupId;
			this.csRids=new List<CSRid>();
			if(csRids!=null){
				this.csRids.AddRange(csRids);
			}
			this.supporterNums=new List<int>();
			if(supporterNums!=null){
				this.supporterNums.AddRange(supporterNums);
			}
		}
		public CSKGetSupportRe()
		{
			csRids=new List<CSRid>();
			supporterNums=new List<int>();
		}
		public void reset()
		{
			ret=0;
			roundId=0;
			groupId=0;
			csRids.Clear();
			supporterNums.Clear();
		}
		public void assign (ref CSKGetSupportRe b)
		{
			ret=b.ret;
			roundId=b.roundId;
			groupId=b.groupId;
			csRids.Clear();
			if(b.csRids!=null){
				csRids.AddRange(b.csRids);
			}
			supporterNums.Clear();
			if(b.supporterNums!=null){
				supporterNums.AddRange(b.supporterNums);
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
			csRids=new List<CSRid>();
			supporterNums=new List<int>();
		}
		public static CSKGetSupportRe create(){
			CSKGetSupportRe b=new CSKGetSupportRe();
			return b;
		}
		public OctetsStream marshal (OctetsStream os)
		{
			if(ret!=0){
				os.marshal1(4).marshal(ret);
			}
			if(roundId!=0){
				os.marshal1(8).marshal(roundId);
			}
			if(groupId!=0){
				os.marshal1(12).marshal(groupId);
			}
			//marshal for list <CSRid>
			if(csRids!=null&&csRids.Count>0){
				// 4866 is 0x1302. 0x13>>2 = 4 gives field id 4 with wire type 3, and 0x02 marks
				// bean elements.
				os.marshal2(4866).marshalUInt(csRids.Count);
				for(int i=0;i<csRids.Count;i++){
					os.marshal(csRids[i]);
				}
			}
			//marshal for list <int>
			if(supporterNums!=null&&supporterNums.Count>0){
				// 5888 is 0x1700. It gives field id 5 (0x17>>2) with wire type 3 and element type
				// 0, which unmarshal passes to unmarshalIntKV to read each int.
				os.marshal2(5888).marshalUInt(supporterNums.Count);
				for(int i=0;i<supporterNums.Count;i++){
					os.marshal(supporterNums[i]);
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
					ret=os.unmarshalInt(xt);
					break;
				case 2:
					roundId=os.unmarshalInt(xt);
					break;
				case 3:
					groupId=os.unmarshalInt(xt);
					break;
				case 4:
					csRids.Clear();
					if(xt!=3){
						os.unmarshalSkipVar(xt);
					}else{
						xb=os.unmarshalUInt1();
						if((xb>>3)!=0){
							os.unmarshalSkipVarSub(xb);
						}else{
							xt=xb&7;
							int size = os.unmarshalUInt();
							// Capacity is capped at 0x10000. The loop still reads all size
							// elements, so the cap limits only the up-front allocation.
							csRids.Capacity=(size<0x10000?size:0x10000);
							while(size>0){
								csRids.Add(os.unmarshalBeanKV(CSRid.create(),xt));
								size--;
							}
						}
					}
					break;
				case 5:
					supporterNums.Clear();
					if(xt!=3){
						os.unmarshalSkipVar(xt);
					}else{
						xb=os.unmarshalUInt1();
						if((xb>>3)!=0){
							os.unmarshalSkipVarSub(xb);
						}else{
							xt=xb&7;
							// Example: a count of 3 with element type 0 reads three ints through
							// unmarshalIntKV and adds them in stream order.
							int size = os.unmarshalUInt();
							supporterNums.Capacity=(size<0x10000?size:0x10000);
							while(size>0){
								supporterNums.Add(os.unmarshalIntKV(xt));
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
