/*
 * Reads one shop grid entry: item, amount, price and discount values, a time control id, purchase
 * limits, shop type, a refresh time string and two display values, with the record id read last.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class SaleShopTemplate : Template, ILoadable
    {
        public int grid_id;
        public int item_id;
        public int item_number;
        public int money_type;
        public int item_price;
        public int origin_price;
        public int discount;
        public int premium;
        public int timeControl_id;
        public int total_num;
        public int total_num_type;
        public int buy_num;
        public int buy_num_type;
        public int shop_type;
        public string Refresh_Time;
		public int server_tap;// 0代表已限时 1代表隔天刷新
		public int isShowMass;

        public SaleShopTemplate()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.grid_id = reader.ReadInt32();
            this.item_id = reader.ReadInt32();
            this.item_number = reader.ReadInt32();
            this.money_type = reader.ReadInt32();
            this.item_price = reader.ReadInt32();
            this.origin_price = reader.ReadInt32();
            this.discount = reader.ReadInt32();
            this.premium = reader.ReadInt32();
            this.timeControl_id = reader.ReadInt32();
            this.total_num = reader.ReadInt32();
            this.total_num_type = reader.ReadInt32();
            this.buy_num = reader.ReadInt32();
            this.buy_num_type = reader.ReadInt32();
            this.shop_type = reader.ReadInt32();
            // Refresh_Time is the only string in the record and sits between shop_type and
            // server_tap. The writer has to put a string at exactly this spot for the Int32 reads
            // on either side to line up.
            this.Refresh_Time = reader.ReadString();
			this.server_tap = reader.ReadInt32();
			this.isShowMass = reader.ReadInt32();
            // id follows isShowMass, and every read above has to stay in this order.
            this.id = reader.ReadInt32();
        }
        
        public override ushort GetMetadataType()
        {
            return 10607;
        }
        #endregion
    }
}
