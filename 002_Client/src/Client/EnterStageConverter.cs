/*
 * Carries the data for entering a stage, filled in through its public fields and Add methods, and
 * then handles the enter-stage result. On a zero result it caches loot data from itself and resets
 * the stage manager's battle partners. It then takes one of two paths. When map-work data with a
 * positive mapId is present, the received players become the battle partners; if there are no
 * partners and a specific affix is set, a message box defers entry instead. Otherwise the first
 * received player becomes the encounter player. Each path that starts a battle calls
 * Game.Instance.DoEnterBattle with the stage id, difficulty, level and affixes.
 */
using System;
using System.Collections.Generic;
namespace Client
{
    [Lua.Wrappable]
    public class EnterStageConverter
    {
        /// <summary>
        /// Unlike pointInfoValues, this list and the two subStagePoint lists are not created by the
        /// constructor, so they stay null until set from outside.
        /// </summary>
        public List<int> pointInfoKeys;
        public List<BornPointInfoConverter> pointInfoValues;
        public int stageId;
        public int difficulty;
        public int clockGet;
        public List<DropItemInfoConverter> firstSuccessDropItems;
        public List<int> subStagePointKeys;
        public List<int> subStagePointValues;
        public List<StageMutexInfoConverter> removedGroupIds;
        public int famNumber;
        /// <summary>
        /// Static switch. When true, the non-map-work path fills the encounter entry from the host
        /// player's own info instead of from the received player list.
        /// </summary>
        public static bool ENCOUNTER_TEST_MODE = false;

        public PlayerInfoContainer playerInfoContainer;
        public MapWorkConverter mapWorkConverter;

        public EnterStageConverter()
        {
            pointInfoValues = new List<BornPointInfoConverter>();
            firstSuccessDropItems = new List<DropItemInfoConverter>();
            removedGroupIds = new List<StageMutexInfoConverter>();
            playerInfoContainer = new PlayerInfoContainer();
            mapWorkConverter = new MapWorkConverter();
        }

        public void Handle_EnterStageRe(int ret, string errorCode)
        {
            // Any non-zero result logs the code and reports a failed entry, which skips both loot
            // caching and partner setup.
            if (ret != 0)
            {
                Console.Error.WriteLine(string.Format("EnterStageRe ret = {0}, errorCode = {1}", ret, errorCode));
                Game.Instance.EnterBattleFailed();
                return;
            }

            GameLootManager.Instance.CacheAllLootData(this);

            // Cleared before either branch, so partners left from an earlier stage never carry
            // over, even on the encounter path where no partners are set.
            Client.Stages.ClientStageManager.Instance.battlePartners.Clear();
            if (_HasMapWorkItem)
            {
                if (_IsFailedToMatchAffixPartner())
                {
                    Metadata.CommonLocaleConfig commonLocalConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.CommonLocaleConfig>(false);
                    UI.MessageBox.Show(commonLocalConfig.has_no_affix_partner_title,
                        commonLocalConfig.has_no_affix_partner_content, 
                        commonLocalConfig.yes,
                        this._OnMessageBoxBtnClicked);
                    // Entry is reported as failed right away. The message box callback later
                    // starts the battle with the host player as the only partner.
                    Game.Instance.EnterBattleFailed();
                    return;
                }

                Client.Stages.ClientStageManager.Instance.battlePartners.CopyFrom(playerInfoContainer);
            }
            else
            {
                if (ENCOUNTER_TEST_MODE)
                {
                    PlayerInfo playerinfo = Character.PlayerManager.Instance.GetHostPlayer().GetPlayerInfo();
                    Client.Stages.ClientStageManager.Instance.encounterPlayerInfo = new PlayerInfo(0L, 0);
                    Client.Stages.ClientStageManager.Instance.encounterPlayerInfo.CopyFrom(playerinfo);
                }
                else
                {
                    // CheckedItem returns null when the container is empty, so encounterPlayerInfo
                    // can be null here.
                    Client.Stages.ClientStageManager.Instance.encounterPlayerInfo = playerInfoContainer.CheckedItem(0);
                }
            }
            // The null check on mapWorkConverter passes null affixes when the field was set to
            // null after construction.
            Game.Instance.DoEnterBattle(stageId, difficulty, this._GetStageLevel(), mapWorkConverter == null ? null : mapWorkConverter.affixes);
        }

        public void AddBornPointInfoConverter(BornPointInfoConverter a)
        {
            pointInfoValues.Add(a);
        }

        public void AddDropItemInfo(DropItemInfoConverter a)
        {
            firstSuccessDropItems.Add(a);
        }

        public void AddStageMutexInfo(StageMutexInfoConverter a)
        {
            removedGroupIds.Add(a);
        }

        private bool _IsFailedToMatchAffixPartner()
        {
            // True only when no partner players were received and the affix list contains param1
            // of function config item 2001. An empty container on its own is not enough.
            return playerInfoContainer.Count == 0 && mapWorkConverter.affixes.Contains(Metadata.FunctionConfig.GetConfigItem(2001).param1);
        }

        private void _OnMessageBoxBtnClicked(UI.UIMessageBoxButton btn)
        {
            Client.Stages.ClientStageManager.Instance.battlePartners.Clear();
            Client.Stages.ClientStageManager.Instance.battlePartners.Add(PlayerInfoManager.Instance.GetHostPlayerInfo());
            Game.Instance.DoEnterBattle(stageId, difficulty, this._GetStageLevel(), mapWorkConverter == null ? null : mapWorkConverter.affixes);
        }

        private int _GetStageLevel()
        {
            // A positive famNumber overrides the host player's level. For example, famNumber 0
            // with a level 30 host gives 30, while famNumber 45 gives 45.
            return famNumber <= 0 ? Character.PlayerManager.Instance.GetHostPlayer().Level : this.famNumber;
        }

        private bool _HasMapWorkItem
        {
            get
            {
                // Map-work data counts only when the converter is non-null and mapId is above
                // zero. The default-constructed converter has mapId 0, so it selects the encounter
                // path.
                return mapWorkConverter != null && mapWorkConverter.mapId > 0;
            }
        }
    }
}
