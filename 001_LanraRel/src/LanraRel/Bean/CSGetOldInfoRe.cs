/*
 * Holds a score and a rank plus pIndex, and encodes them in the tagged OctetsStream format. Tags 4
 * and 8 are field ids 1 and 2 with wire type 0, tag 248 is field 62, and a zero byte ends the
 * bean.
 */
using System;
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class CSGetOldInfoRe : IBean
	{
		public const int BEAN_TYPE=3353;
		public int pIndex;
		public int score;
		public int rank;
		public CSGetOldInfoRe(int score, int rank)
		{
			this.score=score;
			this.rank=rank;
		}
		public CSGetOldInfoRe()
		{
		}
		public void reset()
		{
			score=0;
			rank=0;
		}
		public void assign (ref CSGetOldInfoRe b)
		{
			score=b.score;
			rank=b.rank;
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
		public static CSGetOldInfoRe create(){
			CSGetOldInfoRe b=new CSGetOldInfoRe();
			return b;
		}
		public OctetsStream marshal (OctetsStream os)
		{
			// Zero values are not written, so a decoded bean with no field 1 keeps score at its
			// default of zero.
			if(score!=0){
				os.marshal1(4).marshal(score);
			}
			if(rank!=0){
				os.marshal1(8).marshal(rank);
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
					score=os.unmarshalInt(xt);
					break;
				case 2:
					rank=os.unmarshalInt(xt);
					break;
				case 62:
					pIndex=os.unmarshalInt(xt);
					break;
				// Field ids other than 1, 2 and 62 are skipped by their wire type instead of being
				// rejected.
				default:
					os.unmarshalSkipVar(xt);
					break;
				}
			}
		}
	}
}
