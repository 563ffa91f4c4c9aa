/*
 * A response message carrying a result code, per-rank welfare amounts and head counts, and several
 * fund totals, written to and read from tagged fields on an OctetsStream. marshal writes each
 * non-zero field as a one-byte tag (field number * 4 + wire type 0) and its value, then pIndex as
 * field 62 and a 0 end byte. unmarshal maps the same field numbers back. The field numbers run 1
 * to 6 and 8 to 15, with 7 not used in either direction.
 */
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetGuildWelfareInfoRe : IBean
    {
        // bean type
        public const int BEAN_TYPE = 2016;

        // protocol index
        public int pIndex = 0;
        
        public int ret = 0; //响应码 0成功 1权限不足 2无福利池 3余额不足

        public int leaderWelfare = 0; //族长福利

        public int viceLeaderWelfare = 0; //副族长福利

        public int eliteWelfare = 0; //精英福利

        public int memberWelfare = 0; //家族成员福利

        public int viceLeaderNum = 0; //副族长人数

        public int eliteNum = 0; //精英人数

        public int memberNum = 0; //成员人数

        public long fund = 0; //当期家族资金，为下期福利池金额

        public long lastWelfareTime = 0; //最后一次发放福利时间 0就是还没有

        public int leaderNum = 0; //族长人数

        public long robFund = 0; //可抢夺资金

        public long robbedFund = 0; //已被抢夺资金

        public long surplusFund = 0; //剩余可抢夺资金


        /// <summary>
        /// Parameter order follows the field order, so leaderNum is the eleventh argument, after
        /// lastWelfareTime rather than next to the other counts.
        /// </summary>
        public GetGuildWelfareInfoRe(int ret, int leaderWelfare, int viceLeaderWelfare, int eliteWelfare, int memberWelfare, int viceLeaderNum, int eliteNum, int memberNum, long fund, long lastWelfareTime, int leaderNum, long robFund, long robbedFund, long surplusFund)
        {
            this.ret = ret;
            this.leaderWelfare = leaderWelfare;
            this.viceLeaderWelfare = viceLeaderWelfare;
            this.eliteWelfare = eliteWelfare;
            this.memberWelfare = memberWelfare;
            this.viceLeaderNum = viceLeaderNum;
            this.eliteNum = eliteNum;
            this.memberNum = memberNum;
            this.fund = fund;
            this.lastWelfareTime = lastWelfareTime;
            this.leaderNum = leaderNum;
            this.robFund = robFund;
            this.robbedFund = robbedFund;
            this.surplusFund = surplusFund;
        }

        public GetGuildWelfareInfoRe()
        {
            // nothing
        }

        // 重置对象，使新建等价于重用
        public void reset()
        {
            // Every data field returns to 0; pIndex is left as it is.
            ret = 0;
            leaderWelfare = 0;
            viceLeaderWelfare = 0;
            eliteWelfare = 0;
            memberWelfare = 0;
            viceLeaderNum = 0;
            eliteNum = 0;
            memberNum = 0;
            fund = 0;
            lastWelfareTime = 0;
            leaderNum = 0;
            robFund = 0;
            robbedFund = 0;
            surplusFund = 0;
        }

        // 作用等价于先 reset 然后 unmarshal，性能忽略不计
        public void assign(ref GetGuildWelfareInfoRe b)
        {
            // Copies all fourteen data fields; pIndex is not copied.
            ret = b.ret;
            leaderWelfare = b.leaderWelfare;
            viceLeaderWelfare = b.viceLeaderWelfare;
            eliteWelfare = b.eliteWelfare;
            memberWelfare = b.memberWelfare;
            viceLeaderNum = b.viceLeaderNum;
            eliteNum = b.eliteNum;
            memberNum = b.memberNum;
            fund = b.fund;
            lastWelfareTime = b.lastWelfareTime;
            leaderNum = b.leaderNum;
            robFund = b.robFund;
            robbedFund = b.robbedFund;
            surplusFund = b.surplusFund;
        }
        
        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        // 供框架缓冲池使用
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


        // 解码后不超过此数组长度，实际大小和对方传值有关
        public int maxSize()
        {
            return 1024;
        }

        public void init()
        {
            // nothing
        }

        public static GetGuildWelfareInfoRe create()
        {
            var bean = new GetGuildWelfareInfoRe();
            return bean;
        }

        // 将数据编码到八元组流
        public OctetsStream marshal(OctetsStream s)
        {
            // ret uses tag 1*4+0 = 4, which is field 1; each later field adds 4 per field number.
            if (ret != 0)
                s.marshal1(1*4+0).marshal(ret); // marshal int

            if (leaderWelfare != 0)
                s.marshal1(1*4+0+1*4).marshal(leaderWelfare); // marshal int

            if (viceLeaderWelfare != 0)
                s.marshal1(1*4+0+2*4).marshal(viceLeaderWelfare); // marshal int

            if (eliteWelfare != 0)
                s.marshal1(1*4+0+3*4).marshal(eliteWelfare); // marshal int

            if (memberWelfare != 0)
                s.marshal1(1*4+0+4*4).marshal(memberWelfare); // marshal int

            if (viceLeaderNum != 0)
                s.marshal1(1*4+0+5*4).marshal(viceLeaderNum); // marshal int

            // Field 7 is passed over here: 1*4+0+7*4 = 32 is field 8, which case 8 of unmarshal
            // reads into eliteNum.
            if (eliteNum != 0)
                s.marshal1(1*4+0+7*4).marshal(eliteNum); // marshal int

            if (memberNum != 0)
                s.marshal1(1*4+0+8*4).marshal(memberNum); // marshal int

            // Long fields share wire type 0 with the ints, so only the field number makes decoding
            // call unmarshalLong. fund uses tag 40, which is field 10.
            if (fund != 0)
                s.marshal1(1*4+0+9*4).marshal(fund); // marshal long

            // A lastWelfareTime of 0 is not written, so on a fresh object it decodes as 0.
            if (lastWelfareTime != 0)
                s.marshal1(1*4+0+10*4).marshal(lastWelfareTime); // marshal long

            if (leaderNum != 0)
                s.marshal1(1*4+0+11*4).marshal(leaderNum); // marshal int

            if (robFund != 0)
                s.marshal1(1*4+0+12*4).marshal(robFund); // marshal long

            if (robbedFund != 0)
                s.marshal1(1*4+0+13*4).marshal(robbedFund); // marshal long

            if (surplusFund != 0)
                s.marshal1(1*4+0+14*4).marshal(surplusFund); // marshal long

            if (pIndex != 0)
                s.marshal1(0*4+0+62*4).marshal(pIndex);

            return s.marshal1(0*4+0); // end mark
        }

        // 从八元组流解码数据
        // 若解码出异常，返回时流的位置保证不变，对象部分赋值
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init does nothing here, so any field absent from the stream keeps the value this
            // object already had. That includes every field whose value on the sender's side was
            // 0.
            init();

            for (;;)
            {
                var tag = s.unmarshalUInt1();
                var type = tag & 3;

                switch (tag >> 2)
                {
                    case 0: return s;
                    case 1: // ret
                        ret = s.unmarshalInt(type);
                        break;
                    case 2: // leaderWelfare
                        leaderWelfare = s.unmarshalInt(type);
                        break;
                    case 3: // viceLeaderWelfare
                        viceLeaderWelfare = s.unmarshalInt(type);
                        break;
                    case 4: // eliteWelfare
                        eliteWelfare = s.unmarshalInt(type);
                        break;
                    case 5: // memberWelfare
                        memberWelfare = s.unmarshalInt(type);
                        break;
                    case 6: // viceLeaderNum
                        viceLeaderNum = s.unmarshalInt(type);
                        break;
                    // There is no case 7; a field 7 in the stream falls to default and is skipped.
                    case 8: // eliteNum
                        eliteNum = s.unmarshalInt(type);
                        break;
                    case 9: // memberNum
                        memberNum = s.unmarshalInt(type);
                        break;
                    case 10: // fund
                        fund = s.unmarshalLong(type);
                        break;
                    case 11: // lastWelfareTime
                        lastWelfareTime = s.unmarshalLong(type);
                        break;
                    case 12: // leaderNum
                        leaderNum = s.unmarshalInt(type);
                        break;
                    case 13: // robFund
                        robFund = s.unmarshalLong(type);
                        break;
                    case 14: // robbedFund
                        robbedFund = s.unmarshalLong(type);
                        break;
                    case 15: // surplusFund
                        surplusFund = s.unmarshalLong(type);
                        break;
                    case 62: // pIndex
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
