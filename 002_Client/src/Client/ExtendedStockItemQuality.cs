/*
 * Maps an item quality to a display color. On the first ToColor call, the palette is read from the
 * client config and cached in _qualityColors. If the config has none, the built-in six-entry table
 * is cached instead. Qualities outside 1 to Length-1 fall back to entry 0.
 */
using UnityEngine;
using Metadata;

namespace Client {
    public static class ExtendedStockItemQuality {
        static Color[] _qualityColors = null;

        /// <summary>
        /// 自定义物品品质颜色, 在数值表中: 品质颜色
        /// 如果没有配置或数值读取不成功，则使用这个默认的颜色表
        /// </summary>
        static readonly Color[] _s_QualityColors = new Color[] 
        {
            new Color32(255, 255, 255, 255),        // default - none
            new Color32(255, 255, 255, 255),        // grey
            new Color32(30, 255, 0, 255),           // green
            new Color32(0, 112, 221, 255),          // fine
            new Color32(255, 209, 0, 255),          // gold
            new Color32(255, 128, 0, 255),          // orange
        };
        

        public static Color ToColor(this StockItemQuality quality) {
            if (_qualityColors == null) {
                ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>(false);//这里不符合配置表规范
                // Cached after the first call, so later config changes are not picked up.
                _qualityColors = config.qualityColors;
            }
            if (_qualityColors == null) {
                _qualityColors = _s_QualityColors;
            }

            int _qualityNumber = (int)quality;
            // Example: with the built-in table, quality 4 returns the gold entry, while 0,
            // negative values or 6 and above return entry 0, white.
            if (0 < _qualityNumber && _qualityNumber < _qualityColors.Length) {
                return _qualityColors[_qualityNumber];
            }
            else {
                return _qualityColors[0];
            }
        }
    }
}
