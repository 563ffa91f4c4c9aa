/*
 * Two small holders: a money amount tagged with its MoneyType, and an item template id paired with
 * a count. Both only store their constructor arguments in public fields.
 */
using Metadata;

namespace Client.Stock
{      
    public class Money
    {
        public MoneyType    moneyType;
        public long         moneyValue;

        public Money(MoneyType moneyType,long moneyValue)
        {
            this.moneyType  =   moneyType;
            this.moneyValue =   moneyValue;    
        }    
    }

    public class ItemIdNum
    {
        public int id;
        public int num;

        public ItemIdNum(int id,int num)
        {
            this.id     =   id;
            this.num    =   num;
        }
    }
}
