/*
 * Helpers for entering a stage. LoadStage builds a stage from a descriptor through the
 * ClientStageManager singleton, makes it the current stage and starts loading it, returning the
 * preloader. LoadDropItem queues pooled preloads of the loot models a stage can drop, plus fixed
 * drop effects and gold models taken from the client config.
 */
using System;
using Unique.Stages;
using Unique.Web;
using Unique.Loot;
using Metadata;

namespace Client.Stages
{
    public static class LoadStageUtility
    {
        public static WebNodePreloader LoadStage(ClientStageDescriptor desc, params Action<Stage>[] OnStageLoaded)
        {
            ClientStageManager stageManager    = ClientStageManager.Instance;
            // CurrentStage is replaced before Load starts, and the callbacks passed in go to Load
            // unchanged.
            stageManager.CurrentStage    = stageManager.CreateStage(desc);
            return stageManager.CurrentStage.Load(OnStageLoaded);
        }

        /// <summary>
        /// 预加载掉落物拾取模型
        /// </summary>
        /// <param name="preloader"></param>
        /// <param name="targetStageID"></param>
        public static void LoadDropItem(WebNodePreloader preloader, int targetStageID)
        {
            GameLootManager.Instance.LoadLootData(targetStageID);
            var lootDatas = GameLootManager.Instance.GetLootData();
            // Walks each loot entry for the stage. Entries with no drop items, and items with no
            // template or an empty loot model path, are skipped.
            while (lootDatas.MoveNext())
            {
                DropItemData[] items = lootDatas.Current.Value.DropItems;
                if (items == null) continue;
                for (int i = 0, imax = items.Length; i < imax; ++i)
                {
                    int itemID = items[i].ItemID;
                    var template = ItemBaseTemplate.GetTemplate(itemID);
                    if (template == null || string.IsNullOrEmpty(template.loot_model_path)) continue;
                    preloader.PreloadByPool(template.loot_model_path);
                }
            }
            var configData = MetadataManager.Instance.GetConfig<ClientConfig>(false);
            // Reads indexes 0 to 2 of both quality effect arrays, so each array must hold at least
            // three entries; the elements are cast to string.
            preloader.PreloadByPool((string)configData.weaponQualityGFX[0]);
            preloader.PreloadByPool((string)configData.weaponQualityGFX[1]);
            preloader.PreloadByPool((string)configData.weaponQualityGFX[2]);
            preloader.PreloadByPool((string)configData.nonWeaponQualityGFX[0]);
            preloader.PreloadByPool((string)configData.nonWeaponQualityGFX[1]);
            preloader.PreloadByPool((string)configData.nonWeaponQualityGFX[2]);
            preloader.PreloadByPool(configData.dropGoldGFX);
            preloader.PreloadByPool(configData.dropAPStartGFX);
            preloader.PreloadByPool(configData.dropAPFlyGFX);
            preloader.PreloadByPool(configData.dropAPEndGFX);
            preloader.PreloadByPool(configData.goldModelStiver.path);
            preloader.PreloadByPool(configData.goldModelMidding.path);
            preloader.PreloadByPool(configData.goldModelLots.path);
        }
    }
}
