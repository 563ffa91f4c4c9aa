/*
 * Records one challenge entry and encodes it in the tagged OctetsStream format. The entry holds
 * rival ids, a nested RoleInfo, a timestamp, old and new scores, a result code and an active flag.
 * The constructors and init each set rivalInfo to an instance. rivalInfo is written as a bean
 * field with wire type 2, and marshal removes that field again when it encodes empty. unmarshal
 * calls init before reading, so field 3 decodes into a fresh RoleInfo.
 */
using System;
using LanraRel;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class CSHistory : IBean
	{
		public const int BEAN_TYPE=3306;
		public int pIndex;
		public int rivalGsId;
		public long rivalRid;
		public RoleInfo rivalInfo;
		public long challengeTimeMs;
		public int oldScore;
		public int newScore;
		public int challengeResult;
		public bool isActive;
		public CSHistory(int rivalGsId, long rivalRid, RoleInfo rivalInfo, long challengeTimeMs, int oldScore, int newScore, int challengeResult, bool isActive)
		{
			this.rivalGsId=rivalGsId;
			this.rivalRid=rivalRid;
			// The rivalInfo argument is stored; a fresh empty instance is created only when it is null.
			this.rivalInfo=rivalInfo!=null?rivalInfo:RoleInfo.create();
			this.challengeTimeMs=challengeTimeMs;
			this.oldScore=oldScore;
			this.newScore=newScore;
			this.challengeResult=challengeResult;
			this.isActive=isActive;
		}
		public CSHistory()
		{
			rivalInfo=RoleInfo.create();
		}
		/// <summary>
		/// Resets rivalInfo in place rather than replacing it, which depends on rivalInfo being
		/// non-null.
		/// </summary>
		public void reset()
		{
			rivalGsId=0;
			rivalRid=0L;
			rivalInfo.reset();
			challengeTimeMs=0L;
			oldScore=0;
			newScore=0;
			challengeResult=0;
			isActive=false;
		}
		public void assign (ref CSHistory b)
		{
			rivalGsId=b.rivalGsId;
			rivalRid=b.rivalRid;
			// Copies b's rivalInfo through RoleInfo.assign into the existing instance instead of
			// sharing b's reference.
			rivalInfo.assign(ref b.rivalInfo);
			challengeTimeMs=b.challengeTimeMs;
			oldScore=b.oldScore;
			newScore=b.newScore;
			challengeResult=b.challengeResult;
			isActive=b.isActive;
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
			rivalInfo=RoleInfo.create();
		}
		public static CSHistory create(){
			CSHistory b=new CSHistory();
			return b;
		}
		public OctetsStream marshal (OctetsStream os)
		{
			if(rivalGsId!=0){
				os.marshal1(4).marshal(rivalGsId);
			}
			if(rivalRid!=0L){
				os.marshal1(8).marshal(rivalRid);
			}
			// Worked case: if rivalInfo encodes to nothing but its zero terminator, the tag byte
			// 14 (field 3, wire type 2) and that terminator add 2 bytes. That is under 3, so
			// resize(xp) drops the whole field.
			int xp=os.size();
			rivalInfo.marshal(os.marshal1(14));
			if(os.size()-xp<3) os.resize(xp);
			if(challengeTimeMs!=0L){
				os.marshal1(16).marshal(challengeTimeMs);
			}
			if(oldScore!=0){
				os.marshal1(20).marshal(oldScore);
			}
			if(newScore!=0){
				os.marshal1(24).marshal(newScore);
			}
			if(challengeResult!=0){
				os.marshal1(28).marshal(challengeResult);
			}
			if(isActive){
				os.marshal1(32).marshal1(1);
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
					rivalGsId=os.unmarshalInt(xt);
					break;
				case 2:
					rivalRid=os.unmarshalLong(xt);
					break;
				case 3:
					// Decodes straight into the RoleInfo instance that init created at the start
					// of this method.
					os.unmarshalBean(rivalInfo,xt);
					break;
				case 4:
					challengeTimeMs=os.unmarshalLong(xt);
					break;
				case 5:
					oldScore=os.unmarshalInt(xt);
					break;
				case 6:
					newScore=os.unmarshalInt(xt);
					break;
				case 7:
					challengeResult=os.unmarshalInt(xt);
					break;
				case 8:
					isActive=os.unmarshalInt(xt)!=0;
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
