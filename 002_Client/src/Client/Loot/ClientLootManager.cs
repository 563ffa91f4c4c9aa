/*
 * Client-side loot manager that turns drop data into ClientDroppedItem instances, using models,
 * quality effects, labels and auto-pick effects from ClientConfig. For gold, _HeapMoney picks the
 * first configured gold heap whose money range contains the amount. It then splits the amount into
 * a weighted random number of piles and tags each pile with a size level, which _GetGoldPath maps
 * to a model. Item drops get a name label coloured by quality and a quality effect taken from the
 * weapon or non-weapon table. Config-derived values (gold model paths, quality effect tables, the
 * model offset lookup) are read on first use and kept for later calls.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.Loot;
using Metadata;

namespace Client.Loot
{
    public class ClientLootManager : LootManager
    {
        private URI _stiverGoldModel;
        private URI _middingGoldModel;
        private URI _lotsGoldModel;
        private string _goldText;

        private static URI[] _weaponQualityGFX;
        private static URI[] _nonWeaponQualityGFX;
        /// <summary>
        /// Built-in tables used when ClientConfig supplies none. The index is the StockItemQuality
        /// value, and entry 0 is returned for any quality outside the table.
        /// </summary>
        private static readonly URI[] _s_weaponQualityGFX = new URI[]
        {
            (URI)string.Empty,
            (URI)"Common/UI/Loot/q01",
            (URI)"Common/UI/Loot/q02",
            (URI)"Common/UI/Loot/q03",
            (URI)"Common/UI/Loot/q04",
            (URI)"Common/UI/Loot/q05",
            (URI)"Common/UI/Loot/q05",
        };

        private static readonly URI[] _s_nonWeaponQualityGFX = new URI[]
        {
            (URI)string.Empty,
            (URI)"Common/UI/Loot/q01",
            (URI)"Common/UI/Loot/q02",
            (URI)"Common/UI/Loot/q03",
            (URI)"Common/UI/Loot/q04",
            (URI)"Common/UI/Loot/q05",
            (URI)"Common/UI/Loot/q05",
        };

        /// <summary>
        /// Static, so it is shared by every ClientLootManager; it is keyed by loot model path.
        /// </summary>
        private static Dictionary<string, ClientConfig.LootModelOffset> _lootModelOffsetConfigs = new Dictionary<string, ClientConfig.LootModelOffset>();

        #region LIFE_CYCLE

        public ClientLootManager()
            : base()
        {
            _goldText = LocalString.UI_GOLD;
        }

        #endregion

        #region PRIVATE_UTILITY

        private bool _InRange(long value, ClientConfig.Range range)
        {
            // Half-open range: min is included and max is excluded, so ranges [0,100) and
            // [100,1000) do not both contain 100.
            return range.min <= value && value < range.max;
        }

        #endregion

        #region HEAP_GOLD

        protected override void _HeapMoney(long money, ref List<GoldData> result, out int count)
        {
            // The first matching config wins, so the order of configs matters when ranges overlap.
            ClientConfig.GoldHeapConfig[] configs = MetadataManager.Instance.GetConfig<ClientConfig>().goldheapConfig;
            ClientConfig.GoldHeapConfig config = null;
            for (int i = 0; i < configs.Length; ++i)
            {
                var currConfig = configs[i];
                if (_InRange(money, currConfig.moneyRange))
                {
                    config = currConfig;
                    break;
                }
            }

            // check config
            if (config != null && config.heapCountMin * config.heapSize.min <= config.moneyRange.min)
            {
                long heapCount = 1;
                // The weighted draw repeats until the chosen count times the minimum pile size
                // fits into money, so every pile can get at least heapSize.min.
                while (true)
                {
                    // 按权重随机个数
                    int[] heapCountWeight = config.heapCountWeight;
                    int length = heapCountWeight.Length;
                    float totalWeight = 0.0f;
                    for (int i = 0; i < length; ++i)
                    {
                        totalWeight += heapCountWeight[i];                        
                    }
                    // Weighted pick: with weights {1, 3}, the total is 4 and the slices are [0,
                    // 0.25) and [0.25, 1.0). A draw of 0.4 lands in the second slice, giving index
                    // 1.
                    float rate = MathUtility.RandomSingle();
                    float lower = 0.0f;
                    int index = 0;
                    for (; index < length; ++index)
                    {
                        float weightRate = heapCountWeight[index] / totalWeight;
                        if (lower <= rate && rate < (lower + weightRate))
                        {
                            break;
                        }
                        else
                        {
                            lower += weightRate;
                        }
                    }
                 
                    // The index is an offset from heapCountMin; for example, index 1 with
                    // heapCountMin 2 gives three piles.
                    heapCount = index + config.heapCountMin;

                    // 暂时只策划人员是否配置的范围金币数
                    // 故为合理起见代码手动修改配置范围，m_heapCountMin须<=范围min
                    if (heapCount * config.heapSize.min <= money)
                        break;
                }
                // A single pile falls through to the base split below, just as a config that
                // failed the check above does.
                if (heapCount > 1)
                {
                    // result is only grown here, never shrunk; count tells the caller how many
                    // leading entries are valid.
                    if (result.Count < heapCount)
                    {
                        for (int i = 0, length = (int)heapCount - result.Count; i < length; ++i)
                            result.Add(new GoldData());
                    }

                    // 从剩余的money中，随机产生每一层money
                    long moneyLeft = money;
                    for (long i = 0; i < heapCount; ++i)
                    {
                        GoldData gold = result[(int)i];
                        if (i != heapCount - 1)
                        {
                            // Reserves heapSize.min for each pile still to come, so the draw
                            // cannot starve later piles. Example: money 100, three piles, min 10.
                            // The first pile reserves 20, draws RandomInt(71) + 10, subtracts that
                            // amount, then adds the 20 back.
                            long additional = config.heapSize.min * (heapCount - i - 1);
                            moneyLeft -= additional;
                            long thisMoney = MathUtility.RandomInt((int)(moneyLeft - config.heapSize.min + 1)) + config.heapSize.min;
                            // Piles other than the last are capped just below heapSize.max; any
                            // excess stays in moneyLeft and goes to the last pile, which has no
                            // cap.
                            if (thisMoney >= config.heapSize.max)
                                thisMoney = config.heapSize.max - 1;
                            gold.money = thisMoney;
                            moneyLeft -= thisMoney;
                            moneyLeft += additional;
                        }
                        else   // 最后一个直接使用剩余
                        {
                            gold.money = moneyLeft;
                        }

                        // modelRange sorts piles into three levels: below min is stiver, below max
                        // is middling, and anything else is lots.
                        if (gold.money < config.modelRange.min)
                        {
                            gold.level = GoldLevel.stiver;
                        }
                        else if (gold.money < config.modelRange.max)
                        {
                            gold.level = GoldLevel.middling;
                        }
                        else
                        {
                            gold.level = GoldLevel.lots;
                        }

                        result[(int)i] = gold;
                    }

                    count = (int)heapCount;
                    return;
                }
            }

            // heap money utility
            base._HeapMoney(money, ref result, out count);
        }

        protected override string _GetGoldPath(GoldLevel level)
        {
            // All three gold model paths are read together on the first call, which is detected by
            // the stiver field still being null.
            if (_stiverGoldModel == null)
            {
                ClientConfig clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
                _stiverGoldModel = clientConfig.goldModelStiver;
                _middingGoldModel = clientConfig.goldModelMidding;
                _lotsGoldModel = clientConfig.goldModelLots;
            }

            switch (level)
            {
                case GoldLevel.stiver:
                    return _stiverGoldModel.path;
                case GoldLevel.middling:
                    return _middingGoldModel.path;
                case GoldLevel.lots:
                    return _lotsGoldModel.path;
                default:
                    // Levels other than the three known ones are passed to the base class.
                    return base._GetGoldPath(level);
            }
        }

        #endregion

        #region IMPLEMENTS

        protected override DroppedItem _CreateDroppedItem(int dropID, int droppedItemID, int itemID, int itemCount, UnityEngine.Vector3 position, bool dropSoundEnable, bool pickSoundEnable)
        {
            // 获取道具对应的颜色文字
            ItemBaseTemplate template = ItemBaseTemplate.GetTemplate(itemID);
            StockItemQuality stockQuality = template.GetQuality();
            UnityEngine.Color textColor = stockQuality.ToColor();
            // The label is the item name in angle brackets, with a count suffix only when the
            // count is above one; for example, a count of 3 gives "<name>x3".
            string itemText = "<" + template.name + ">";
            if (itemCount > 1)
            {
                itemText += "x" + itemCount;
            }

            // 道具模型
            string modelPath = template.loot_model_path;
            // Templates without a loot model use a default model path.
            if (modelPath == null)
            {
                modelPath = "Common/UI/Loot/pikeItem";
            }

            // 道具Quality模型
            // 引擎相关(不依赖数据)模型放在客户端写死
            bool isWeaponTemplate = template is WeaponItemTemplate;
            // The two lookups differ only in which table they read; the URI result is converted to
            // string here.
            string qualityPath = (string)(isWeaponTemplate ? GetWeaponQualityGFX(stockQuality) : GetNonWeaponQualityGFX(stockQuality));

            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();
            string APStart = config.dropAPStartGFX;
            string APFly = config.dropAPFlyGFX;
            string APEnd = config.dropAPEndGFX;

            ClientDroppedItem item = new ClientDroppedItem(dropID, droppedItemID, itemID, itemCount);
            item.SetModel(modelPath);
            item.SetQulityModel(qualityPath);
            // false marks this as a non-gold label.
            item.ApplyText(itemText, textColor, false);
            item.SetAutoPickGFXPath(APStart, APFly, APEnd);
            item.SetPosition(position);
            item.SetDropSoundEnable(dropSoundEnable);
            item.SetPickSoundEnable(pickSoundEnable);

            // Offsets are looked up by the model path actually used, including the default path.
            _SetupLootOffset(modelPath, item);

            return item;
        }

        protected override DroppedItem _CreateDroppedItem(int dropID, int droppedItemID, GoldData gold, UnityEngine.Vector3 position, bool dropSoundEnable, bool pickSoundEnable)
        {
            UnityEngine.Color textColor = UnityEngine.Color.white;
            // The label is the amount followed by the gold text, for example 250 followed by the
            // localized gold string.
            string itemText = gold.money + _goldText;
            long money = gold.money;
            string modelPath = _GetGoldPath(gold.level);

            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();
            string qualityModel = config.dropGoldGFX;
            string APStart = config.dropAPStartGFX;
            string APFly = config.dropAPFlyGFX;
            string APEnd = config.dropAPEndGFX;

            ClientDroppedItem item = new ClientDroppedItem(dropID, droppedItemID, money, (int)gold.level);
            item.SetModel(modelPath);
            item.ApplyText(itemText, textColor, true);
            item.SetAutoPickGFXPath(APStart, APFly, APEnd);
            item.SetPosition(position);
            item.SetDropSoundEnable(dropSoundEnable);
            item.SetPickSoundEnable(pickSoundEnable);

            // With an empty gold effect path, gold drops get neither a quality model nor any
            // configured offset.
            if (qualityModel != string.Empty)
            {
                item.SetQulityModel(qualityModel);
                _SetupLootOffset(modelPath, item);
            }

            return item;
        }

        protected override bool _NeedDelay(int dropCount, LootData data)
        {
            var template = MetadataManager.Instance.GetTemplate<NPCTemplate>(data.MonsterTemplateID);
            // A delay is requested only when the dropping monster's template exists and its
            // MonsterType is Cheast; dropCount is not used.
            return template != null && template.attribute.MonsterType == MonsterType.Cheast;
        }

        #endregion

        #region PUBLIC_INTERFACE

        /// <summary>
        /// Lets subclasses replace the gold label suffix that the constructor sets from
        /// LocalString.UI_GOLD.
        /// </summary>
        protected void _SetGoldText(string goldText)
        {
            _goldText = goldText;
        }

        #endregion

        #region PRIVATE_UTILITES

        private void _SetupLootOffset(string lootModelPath, ClientDroppedItem item)
        {
            // Filled only once, the first time this runs; each entry is stored under its own
            // model path.
            if (_lootModelOffsetConfigs.Count == 0)
            {
                ClientConfig clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
                ClientConfig.LootModelOffset[] configs = clientConfig.lootModelOffsetConfigs;
                for (int i = 0; i < configs.Length; ++i)
                {
                    // Indexer assignment means a later config entry with the same path replaces an
                    // earlier one.
                    _lootModelOffsetConfigs[configs[i].lootModelPath] = configs[i];
                }
            }

            var offsetConfig = _lootModelOffsetConfigs.GetEx(lootModelPath);
            // When no offset is found for the path, the item's model and quality model offsets are
            // left as they are.
            if (offsetConfig != null)
            {
                item.SetOffset(offsetConfig.lootModelOffset.position, offsetConfig.lootModelOffset.rotation, offsetConfig.lootModelOffset.scale);
                item.SetQulityModelOffset(offsetConfig.qualityModeloffset.position, offsetConfig.qualityModeloffset.rotation, offsetConfig.qualityModeloffset.scale);
            }
        }

        // default functions
        public static URI GetWeaponQualityGFX(StockItemQuality quality)
        {
            // The config is read once; if it supplies no table, the built-in one is used from then
            // on.
            if (_weaponQualityGFX == null)
            {
                ClientConfig clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
                _weaponQualityGFX = clientConfig.weaponQualityGFX;
            }

            if (_weaponQualityGFX == null)
                _weaponQualityGFX = _s_weaponQualityGFX;

            int index = (int)quality;
            // Index 0 and any index past the end both return entry 0; for example, quality 7 on a
            // seven-entry table returns entry 0.
            if (index > 0 && index < _weaponQualityGFX.Length)
            {
                return _weaponQualityGFX[index];
            }

            return _weaponQualityGFX[0];
        }

        public static URI GetNonWeaponQualityGFX(StockItemQuality quality)
        {
            if (_nonWeaponQualityGFX == null)
            {
                ClientConfig clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
                _nonWeaponQualityGFX = clientConfig.nonWeaponQualityGFX;
            }

            if (_nonWeaponQualityGFX == null)
                _nonWeaponQualityGFX = _s_nonWeaponQualityGFX;

            int index = (int)quality;
            // Same bounds rule as the weapon table.
            if (index > 0 && index < _nonWeaponQualityGFX.Length)
            {
                return _nonWeaponQualityGFX[index];
            }

            return _nonWeaponQualityGFX[0];
        }

        #endregion

    }
}
