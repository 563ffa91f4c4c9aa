/*
 * Holds charge settings: monthly and season card numbers and descriptions, icon sprites for first
 * charge and recommendation, one season card sprite set and an array of card sprite sets. Load
 * reads the scalar fields first, then the optional season card, then the card list, all from one
 * sequential reader. The nested SeasonCard and Card types each read pairs of atlas path and sprite
 * name strings in a fixed order and are created through MetaFactory by their type codes.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    //充值相关的配置表：月卡配置表、充值banner配置表、充值活动与banner绑定
    /// <summary>
    /// 游戏内充值相关的配置表：月卡配置表、充值banner配置表、充值活动与banner绑定
    /// </summary>
    public sealed class ChargeConfig : Config
    {
        /// <summary>
        /// Reads five atlas path and sprite name pairs: icon, background, and bottom images for the
        /// first purchase, purchasable and not purchasable states.
        /// </summary>
        public sealed class SeasonCard : IMetadata, ILoadable
        {
            public string icon_atlas_path;
            public string icon_name;
            public string background_atlas_path;
            public string background_name;
            public string bottom_first_atlas_path;
            public string bottom_first_name;
            public string bottom_can_buy_atlas_path;
            public string bottom_can_buy_name;
            public string bottom_can_not_buy_atlas_path;
            public string bottom_can_not_buy_name;

            public void Load(IOctetsReader reader)
            {
                icon_atlas_path = reader.ReadString();
                icon_name = reader.ReadString();
                background_atlas_path = reader.ReadString();
                background_name = reader.ReadString();
                bottom_first_atlas_path = reader.ReadString();
                bottom_first_name = reader.ReadString();
                bottom_can_buy_atlas_path = reader.ReadString();
                bottom_can_buy_name = reader.ReadString();
                bottom_can_not_buy_atlas_path = reader.ReadString();
                bottom_can_not_buy_name = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return 10099;
            }
        }

        /// <summary>
        /// Reads three atlas path and sprite name pairs for the icon, background and bottom images.
        /// </summary>
        public sealed class Card : IMetadata, ILoadable
        {
            public string icon_atlas_path;
            public string icon_name;
            public string background_atlas_path;
            public string background_name;
            public string bottom_atlas_path;
            public string bottom_name;

            public void Load(IOctetsReader reader)
            {
                icon_atlas_path = reader.ReadString();
                icon_name = reader.ReadString();
                background_atlas_path = reader.ReadString();
                background_name = reader.ReadString();
                bottom_atlas_path = reader.ReadString();
                bottom_name = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return 10098;
            }
        }

        public int monthly_card_premise;
        public int monthly_card_total_days;
        public int monthly_card_rest_days;
        public int monthly_card_daily_money;
        public LocaleText monthly_card_desc;
        public string monthly_card_icon;

        public int season_card_total_days;
        public int season_card_rest_days;
        public int season_card_daily_money;
        public LocaleText season_card_desc;

        public string first_charge_icon_atlas_path;
        public string first_charge_icon_name;

        public string recommend_icon_atlas_path;
        public string recommend_icon_name;

        /// <summary>
        /// Starts as a blank instance, so when the stream's presence flag is false the field stays
        /// non-null with all of its strings null.
        /// </summary>
        public SeasonCard season_card = new SeasonCard();
        /// <summary>
        /// The initial two-slot array is replaced in Load by one sized from the stream count, so
        /// two is only the size before loading.
        /// </summary>
        public Card[] cards = new Card[2];

        public override void Load(IOctetsReader reader)
        {
            // Scalars are read monthly card first, then season card, then the two icon pairs; this
            // order must match the stream.
            monthly_card_premise = reader.ReadInt32();
            monthly_card_total_days = reader.ReadInt32();
            monthly_card_rest_days = reader.ReadInt32();
            monthly_card_daily_money = reader.ReadInt32();
            monthly_card_desc.text = reader.ReadString();
            monthly_card_icon = reader.ReadString();
            season_card_total_days = reader.ReadInt32();
            season_card_rest_days = reader.ReadInt32();
            season_card_daily_money = reader.ReadInt32();
            season_card_desc.text = reader.ReadString();
            first_charge_icon_atlas_path = reader.ReadString();
            first_charge_icon_name = reader.ReadString();
            recommend_icon_atlas_path = reader.ReadString();
            recommend_icon_name = reader.ReadString();
            // A true flag replaces the default season card with a new instance from MetaFactory
            // and fills it.
            if (reader.ReadBoolean())
            {
                season_card = (SeasonCard)MetaFactory.Create(10099);
                season_card.Load(reader);
            }
            cards = new Card[reader.ReadInt32()];
            for (int i = 0; i < cards.Length; i++)
            {
                // A false flag leaves that card slot null.
                if (reader.ReadBoolean())
                {
                    cards[i] = (Card)MetaFactory.Create(10098);
                    cards[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10097;
        }
    }
}
