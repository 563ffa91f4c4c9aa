/*
 * Map item in stock, plus a Lua-facing bean that converts to the network MapItem bean. Extra data
 * (luck, level, difficulty, map id, item id, creation time, affixes, new flag) reaches the item in
 * one of three ways. SetExtraData() takes defaults from the template, SetExtraData(Octets)
 * unmarshals a payload, and SetExtraDataForLua takes a bean built in Lua. The last two both end in
 * _SetExtraData, which copies the eight values in, and the getters only read what was last stored.
 */
using System;
using System.Collections.Generic;
using Metadata;
using LanraRel;
using LanraRel.Bean;
using Lua;
using Client;

namespace Client.Stock
{
    /// <summary>
    /// Plain public fields so Lua can fill them; they default to zero, false and a null affix list.
    /// </summary>
    [Wrappable]
    public class MapItemLuaBean
    {
        public int mapId                        = 0;
        public int luck                         = 0;
        public List<int> affixes                = null;
        public int level                        = 0;
        public bool isNewGet                    = false;
        public long createTimeMS                = 0;
        public int itemId                       = 0;
        public int difficulty                   = 0;      
    
        public LanraRel.Bean.MapItem ToMapItemBean()
        {
            // The arguments must stay in the order of the bean constructor's parameters.
            return new LanraRel.Bean.MapItem(mapId,luck,affixes,level,isNewGet,createTimeMS,itemId,difficulty);
        }

         
    }

    [Wrappable]
    public class MapItem : StockItem
    {
        private int _luckLevel;
        private int _level;
        private long _createTimeMS;
        private int _mapId;
        private int _itemId;
        private int _difficulty;
        private int[] _affixes;

        public MapItem()
        {
        }

        /// <summary>
        /// With no bean it falls back to template defaults; otherwise the Lua values are converted
        /// and copied in.
        /// </summary>
        public void SetExtraDataForLua(MapItemLuaBean mapItemBean = null)
        {
            if(mapItemBean==null)
            {
                SetExtraData();
            }
            else
            {
                LanraRel.Bean.MapItem beanMapItem = mapItemBean.ToMapItemBean();
                if(beanMapItem==null)
                {
                    SetExtraData();
                }
                else
                {
                    _SetExtraData(beanMapItem); 
                }
            }
        }

        /// <summary>
        /// Gives null when the template is not a MapItemTemplate, which SetExtraData and
        /// _initBaseValue guard against.
        /// </summary>
        public new MapItemTemplate GetTemplate()
        {
            return base.GetTemplate() as MapItemTemplate;
        }

        /// <summary>
        /// 获取物品的类型名称。
        /// </summary>
        /// <returns>物品的类型名称。</returns>
        public override string GetTypeName()
        {
            MapItemConfig config = MetadataManager.Instance.GetConfig<MapItemConfig>();
            if (config != null)
            {
                // Map items use one fixed type name from the config, not an indexed one.
                return config.type_name;
            }
            return String.Empty;
        }

        /// <summary>
        /// 获取地图物品的幸运级别。
        /// </summary>
        /// <returns>地图物品的幸运级别。</returns>
        public int GetLuckLevel()
        {
            return this._luckLevel;
        }

        /// <summary>
        /// 获取地图物品的地图等级。
        /// </summary>
        /// <returns>地图物品的地图等级。</returns>
        public int GetMapLevel()
        {
            return this._level;
        }

        /// <summary>
        /// 获取地图物品的难度。
        /// </summary>
        /// <returns>地图物品的难度。</returns>
        public int GetDifficulty()
        {
            return this._difficulty;
        }

        /// <summary>
        /// 获取地图ID。
        /// </summary>
        /// <returns>地图ID。</returns>
        public int GetMapID()
        {
            return this._mapId;
        }

        /// <summary>
        /// 获取与地图物品相关的道具ID。
        /// </summary>
        /// <returns>地图物品相关的道具ID。</returns>
        public int GetItemID()
        {
            return this._itemId;
        }

        /// <summary>
        /// 获取地图物品的创建时间。
        /// </summary>
        /// <returns>地图物品的创建时间。</returns>
        public long GetCreateTime()
        {
            return this._createTimeMS;
        }

        /// <summary>
        /// 获取地图物品的词缀集合。
        /// </summary>
        /// <returns>地图物品的词缀集合。</returns>
        public int[] GetAffixes()
        {
            // Returns the stored array itself, so changes a caller makes to it show up in this
            // item.
            return this._affixes;
        }

        /// <summary>
        /// Resets the item for the case where there is no payload. Difficulty is taken from the
        /// template, and luck is zeroed and then replaced by the template's minmf, so both stay
        /// zero only when the template is missing.
        /// </summary>
        public override void SetExtraData()
        {
            this.IsNewGet = false;
            this._luckLevel = 0;
            this._level = 0;
            this._createTimeMS = 0;
            this._mapId = 0;
            // Empty rather than null, so GetAffixes returns a usable array after a reset.
            this._affixes = new int[0];
            this._difficulty = 0;
            MapItemTemplate thisTemplate = this.GetTemplate();
            if (thisTemplate != null)
            {
                this._difficulty = thisTemplate.difficulty;
            }
            // Must run after the zeroing above, or the template's minmf would be overwritten with
            // 0.
            this._initBaseValue();
        }

        public override void SetExtraData(Octets extra)
        {
            // Wraps the payload and decodes it into a network MapItem bean, then copies its values
            // in the same way the Lua path does.
            OctetsStream stream = OctetsStream.wrap(extra);
            LanraRel.Bean.MapItem sMapItem = new LanraRel.Bean.MapItem();
            sMapItem.unmarshal(stream);
            _SetExtraData(sMapItem);
        }

        private void _SetExtraData(LanraRel.Bean.MapItem mapItem)
        {
            this.IsNewGet       =   mapItem.isNewGet;
            this._luckLevel     =   mapItem.luck;
            this._difficulty    =   mapItem.difficulty;
            this._level         =   mapItem.level;
            this._createTimeMS  =   mapItem.createTimeMS;
            this._mapId         =   mapItem.mapId;
            this._itemId        =   mapItem.itemId; 
            this._affixes       =   mapItem.affixes.ToArray();
        }

        /// <summary>
        /// Seeds the luck level from the template's minmf. Without a template, luck keeps its
        /// current value, which is 0 after SetExtraData.
        /// </summary>
        private void _initBaseValue()
        {
            MapItemTemplate thisTemplate = this.GetTemplate();
            if (thisTemplate != null)
            {
                this._luckLevel = thisTemplate.minmf;
            }
        }

        /// <summary>
        /// 是否为新获取的物品。
        /// </summary>
        public override bool IsNewGet { get; set; }
    }
}
