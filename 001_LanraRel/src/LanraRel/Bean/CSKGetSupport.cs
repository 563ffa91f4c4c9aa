/*
 * Carries a rid, a round id and a group id plus pIndex, and converts them to and from the tagged
 * OctetsStream format. marshal writes each nonzero field as a tag byte followed by its value, and
 * finishes with a zero byte. unmarshal reads tags 4, 8, 12 and 248 as field ids 1, 2, 3 and 62
 * with wire type 0. It reads until the zero byte and skips unknown ids by their wire type.
 */
using System;
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class CSKGetSupport : IBean
	{
		public const int BEAN_TYPE=3409;
		public int pIndex;
		public long rid;
		public int roundId;
		public int groupId;
		public CSKGetSupport(long rid, int roundId, int groupId)
		{
			this.rid=rid;
			this.roundId=roundId;
			this.groupId=groupId;
		}
		public CSKGetSupport()
		{
		}
		public void reset()
		{
			rid=0L;
			roundId=0;
			groupId=0;
		}
		public void assign (ref CSKGetSupport b)
		{
			rid=b.rid;
			roundId=b.roundId;
			groupId=b.groupId;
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
		public static CSKGetSupport create(){
			CSKGetSupport b=new CSKGetSupport();
			return b;
		}
		public OctetsStream marshal (OctetsStream os)
		{
			if(rid!=0L){
				os.marshal1(4).marshal(rid);
			}
			if(roundId!=0){
				os.marshal1(8).marshal(roundId);
			}
			if(groupId!=0){
				os.marshal1(12).marshal(groupId);
			}
			if(pIndex!=0){
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		public OctetsStream unmarshal (OctetsStream os)
		{
			// init does nothing here, so fields absent from the stream keep their current values.
			// On an instance from create() those values are zero.
			init();
			for(;;){
				int xb=os.unmarshalUInt1();
				int xt=xb&3;
				switch(xb>>2){
				case 0:
					return os;
				case 1:
					rid=os.unmarshalLong(xt);
					break;
				case 2:
					roundId=os.unmarshalInt(xt);
					break;
				case 3:
					groupId=os.unmarshalInt(xt);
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
