/*
 * Describes a rival: score, rival id and server, a nested RoleInfo, fc, guild name, and win and
 * lose scores. It marshals these to an OctetsStream as tagged fields ended by a zero byte. Zero
 * numbers and an empty guild name are left out. The nested RoleInfo is written with wire type 2
 * and is removed again when it adds almost nothing. Both constructors and init leave rivalInfo and
 * guildName non-null, which is what reset, assign and marshal rely on.
 */
using System;
namespace LanraRel.Bean
{
    public class CSRivalInfo : IBean
    {

        public new const int BEAN_TYPE = 3301;
        public int pIndex=0;
        public int score = 0;
        public long rivalRid = 0L;
        public int rivalGsId = 0;
        public RoleInfo rivalInfo = null;
        public long fc = 0L;
        public string guildName = String.Empty;
        public int winScore = 0;
        public int loseScore = 0;
        /// <summary>
        /// The rivalInfo argument is stored; null gives a fresh empty RoleInfo.
        /// </summary>
        public CSRivalInfo(int score,long rivalRid,int rivalGsId,RoleInfo rivalInfo,long fc,string guildName,int winScore,int loseScore){
            this.score=score;
            this.rivalRid=rivalRid;
            this.rivalGsId=rivalGsId;
            this.rivalInfo=rivalInfo??RoleInfo.create();
            this.fc=fc;
            this.guildName=guildName??String.Empty;
            this.winScore=winScore;
            this.loseScore=loseScore;
        }
        /// <summary>
        /// Starts with an empty RoleInfo and an empty name, which reset, assign and marshal use
        /// without null checks.
        /// </summary>
        public CSRivalInfo(){
            this.rivalInfo=RoleInfo.create();
            this.guildName=String.Empty;
        }
        public void reset(){
            score=0;
            rivalRid=0;
            rivalGsId=0;
            // rivalInfo is reset in place rather than replaced. pIndex is left unchanged.
            rivalInfo.reset();
            fc=0;
            guildName=String.Empty;
            winScore=0;
            loseScore=0;
        }

        public void assign(ref CSRivalInfo b){
            score = b.score;
            rivalRid = b.rivalRid;
            rivalGsId = b.rivalGsId;
            // b's RoleInfo values are copied into this object's own instance through
            // RoleInfo.assign, so rivalInfo keeps pointing at the same object as before.
            rivalInfo.assign(ref b.rivalInfo);
            fc = b.fc;
            // A null name in b becomes empty, so marshal can read its Length.
            guildName = b.guildName??String.Empty;
            winScore = b.winScore;
            loseScore = b.loseScore;
        }


        public int Type() {
            return BEAN_TYPE;
        }
        public int reType() {
            return 0;
        }
        public int initSize() {
            return 1 << 6;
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
            return 1 << 10;
        }

        public void init () {
            rivalInfo=RoleInfo.create();
            guildName=String.Empty;
        }

        public static CSRivalInfo create () {
            CSRivalInfo b = new CSRivalInfo();
            return b;
        }

        public OctetsStream marshal (OctetsStream s) {
            if (score != 0) {
                s.marshal1(1 << 2).marshal(score);
            }
            if (rivalRid != 0L) {
                s.marshal1(2 << 2).marshal(rivalRid);
            }
            if (rivalGsId != 0) {
                s.marshal1(3 << 2).marshal(rivalGsId);
            }
            {int _b = s.size();rivalInfo.marshal(s.marshal1(4 << 2 | 0x0002));if(s.size() - _b < 3) s.resize(_b);}
            // The block just before this line saves the stream size, then writes key 18 (4 << 2 |
            // 2) and the RoleInfo. If fewer than 3 bytes were added, it resizes back to the saved
            // size. A key byte plus a lone terminator is 2 bytes, so an empty nested bean leaves
            // nothing behind.
            if (fc != 0L) {
                s.marshal1(5 << 2).marshal(fc);
            }
            // The guild name uses wire type 1, giving key 6 << 2 | 1 = 25. When the name is empty
            // it is omitted, and a reader keeps the String.Empty that init set.
            if (guildName.Length > 0) {
                s.marshal1(6 << 2 | 0x0001).marshal(guildName);
            }
            if (winScore != 0) {
                s.marshal1(7 << 2).marshal(winScore);
            }
            if (loseScore != 0) {
                s.marshal1(8 << 2).marshal(loseScore);
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal (OctetsStream s) {
            // init provides a fresh RoleInfo and an empty name, so nested values from an earlier
            // read do not carry over. Numeric fields are not cleared.
            init();
            while (true) {
                int key = s.unmarshalUInt1();
                int type = key & 3;
                switch (key >> 2) {
                    case 0:
                        return s;
                    case 1:
                        score = s.unmarshalInt(type);
                        break;
                    case 2:
                        rivalRid = s.unmarshalLong(type);
                        break;
                    case 3:
                        rivalGsId = s.unmarshalInt(type);
                        break;
                    case 4:
                        // Fills the RoleInfo that init just created, passing along the wire type
                        // from the key.
                        s.unmarshalBean(rivalInfo,type);
                        break;
                    case 5:
                        fc = s.unmarshalLong(type);
                        break;
                    case 6:
                        guildName = s.unmarshalString(type);
                        break;
                    case 7:
                        winScore = s.unmarshalInt(type);
                        break;
                    case 8:
                        loseScore = s.unmarshalInt(type);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(type);
                        break;
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
