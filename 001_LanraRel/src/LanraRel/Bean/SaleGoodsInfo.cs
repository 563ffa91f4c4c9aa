/*
 * Holds three purchase counters and converts them to and from an OctetsStream as tagged fields 1
 * to 3, plus optional field 62 for pIndex and a closing 0 byte. marshal writes only nonzero
 * counters, each as a tag byte (field number << 2, wire type 0) and its value. unmarshal reads
 * tags until the 0 and sets the matching counter.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class SaleGoodsInfo : IBean
    {
        public const int BEAN_TYPE = 1304;
        /// <summary>
        /// Field 62, sent only when nonzero. reset() and assign() leave it alone.
        /// </summary>
        public int pIndex;
        public int gridNum;  // var, 购买物品数量
        public int roleBuyNum;  // var, 角色已购买数量 
        public int serverBuyNum;  // var, 服务器已经购买数量

        public SaleGoodsInfo(int gridNum, int roleBuyNum, int serverBuyNum)
        {
            this.gridNum = gridNum;
            this.roleBuyNum = roleBuyNum;
            this.serverBuyNum = serverBuyNum;
        }

        public SaleGoodsInfo()
        {
        }

        public void reset()
        {
            this.gridNum = 0;
            this.roleBuyNum = 0;
            this.serverBuyNum = 0;
        }

        public void assign(ref SaleGoodsInfo b)
        {
            this.gridNum = b.gridNum;
            this.roleBuyNum = b.roleBuyNum;
            this.serverBuyNum = b.serverBuyNum;
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;  // return  0 if no such re-bean
        }

        public int initSize()
        {
            return 64;  // optimized initial capacity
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
            // 1024, larger than the 256 returned by the other flat beans here.
            return 1024;  // MAXSIZE
        }

        public void init()
        {
        }

        public static SaleGoodsInfo create()
        {
            SaleGoodsInfo r = new SaleGoodsInfo();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (gridNum != 0) {
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.gridNum);  // var
            }
            // Only nonzero counters are written: with gridNum 5, roleBuyNum 0 and serverBuyNum 2,
            // the output is tag 4 and 5, tag 12 and 2, then the 0 byte.
            if (roleBuyNum != 0) {
                s.marshal1((2 << 2) + 0)  // 2,var,
                    .marshal(this.roleBuyNum);  // var
            }
            if (serverBuyNum != 0) {
                s.marshal1((3 << 2) + 0)  // 3,var,
                    .marshal(this.serverBuyNum);  // var
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() clears nothing, so a counter left out of the stream because it was 0 keeps
            // this object's previous value.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // Tag 12 gives field 12 >> 2 = 3 (serverBuyNum) and wire type 0.
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.gridNum = s.unmarshalInt(type);  // var
                        break;
                    case 2:
                        this.roleBuyNum = s.unmarshalInt(type);  // var
                        break;
                    case 3:
                        this.serverBuyNum = s.unmarshalInt(type);  // var
                        break;
                    case 62:
                        this.pIndex= s.unmarshalInt(type);
                        break;
                    default:
                        s.unmarshalSkipVar(type);  // skip unknown field
                        break;
                }
            }
        }
    }
}
