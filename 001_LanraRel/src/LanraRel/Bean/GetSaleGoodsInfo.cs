/*
 * Carries one int shopType, sent as field 1 with kind 0 only when it is non-zero. The packet index
 * follows under id 62 when it is set, then a zero end byte. unmarshal reads tag bytes until id 0,
 * stores ids 1 and 62 and skips all others using their low two kind bits.
 */
using System;
namespace LanraRel.Bean
{
public class GetSaleGoodsInfo : IBean
{
    public const int BEAN_TYPE = 1300;
    public int pIndex;//packet index
    public int shopType;
    public GetSaleGoodsInfo(int shopType)
    {
        this.shopType = shopType;
    }

    public GetSaleGoodsInfo()
    {
    }

    public void reset()
    {
        this.shopType = 0;
    }

    public void assign(ref GetSaleGoodsInfo b)
    {
        this.shopType = b.shopType;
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
        this.pIndex = pIndex;
    }

    public int maxSize()
    {
        return 1024;
    }

    public void init()
    {
    }

    public static GetSaleGoodsInfo create()
    {
        GetSaleGoodsInfo o = new GetSaleGoodsInfo();
        return o;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        if (this.shopType != 0)
        {
            // The tag is (1 << 2) | 0 = 4. A shopType of 0 writes nothing, so on the wire a zero
            // value and an absent field look the same.
            os.marshal1((1) << 2 | 0).marshal(this.shopType);
        }
        if (pIndex != 0)
        {
            os.marshal1(62 << 2).marshal(pIndex);
        }
        return os.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream os)
    {
        init();
        while (true)
        {
            int _t = os.unmarshalUInt1();
            int _tt = _t & 3;
            switch (_t >> 2)
            {
            case 0://end tag
                return os;
            case 1:

              this.shopType = os.unmarshalInt(_tt);
                break;
            case 62://idx
                pIndex = os.unmarshalInt(_tt);
                break;
            // Ids this class does not define are skipped, so the loop can go on to the end byte.
            default:
                os.unmarshalSkipVar(_tt);
                break;
            }
        }
    }
}//class end
}//namespace end
