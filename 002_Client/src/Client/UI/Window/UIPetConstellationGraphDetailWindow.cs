/*
 * Shows the stat bonuses and combat power that the host player's constellation grants, for each of
 * three pet careers, once for the player and once for the pet. Initialisation finds three cells
 * under ConstellationList and wires the close button. Each cell has a Player area and a Pet area,
 * and each area holds a stat label and a combat power label. Every show recomputes all three cells
 * from the host's main star level and vice star levels. The text therefore reflects the data at
 * the moment the window opens or Refresh is called, since no change events are subscribed.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Controller;

namespace Client.UI.Window
{
    public class UIPetConstellationGraphDetailWindow : UIWindow<UIPetConstellationGraphDetailWindow, UIPetConstellationGraphDetailController>
    {
        public HostPlayerPetsInfo hostPlayerPetsInfo;
        public Metadata.PetSystemConfig petSystemConfig;
        public Metadata.UIPetLocaleConfig LocaleConfig;

        /// <summary>
        /// Each label array is indexed by cell 0..2, and that index also picks the career bit in
        /// _SetConstellationBlock. The size 3 has to match the loop in _InitialiseImpl and the
        /// three calls in _Refresh.
        /// </summary>
        private UILabel[] _playerStatUpLabel = new UILabel[3];
        private UILabel[] _petStatUpLabel = new UILabel[3];

        private UILabel[] _playerCombatPowerLabel = new UILabel[3];
        private UILabel[] _petCombatPowerLabel = new UILabel[3];

        private UIEventRegister _register = new UIEventRegister();

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            // These references are fetched once at initialisation, and every later refresh reads
            // the same references.
            hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            petSystemConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.PetSystemConfig>(false);
            LocaleConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIPetLocaleConfig>(false);

            Transform transformList = _transform.DeepFindEx("ConstellationList");

            for (int i = 0; i < 3; i++)
            {
                // The cells are named Cell1..Cell3, so loop index i = 0 binds to Cell1 and i = 2
                // binds to Cell3.
                Transform cell = transformList.DeepFindEx("Cell" + (i + 1).ToString());
                Transform playerArea = cell.DeepFindEx("Player");
                _playerStatUpLabel[i] = UITools.InitLabel("StatUpLabel", playerArea, true, true, string.Empty);
                _playerCombatPowerLabel[i] = UITools.InitLabel("CombatPowerLabel", playerArea, true, true, string.Empty);

                Transform petArea = cell.DeepFindEx("Pet");
                _petStatUpLabel[i] = UITools.InitLabel("StatUpLabel", petArea, true, true, string.Empty);
                _petCombatPowerLabel[i] = UITools.InitLabel("CombatPowerLabel", petArea, true, true, string.Empty);
            }


            UISprite buttonClose = UITools.InitSprite("ButtonClose", _transform, true);
            // Clicking close asks the Lua bridge to switch the window off; the window does not
            // hide itself here.
            _register.onClick(buttonClose, _OnClickButtonExit);
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
            // Content is rebuilt on every show, so a reopened window never shows stale numbers.
            _Refresh();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        public void Tick(float deltaTime)
        {
        }

        public void Refresh()
        {
            _Refresh();
        }
        
        private void _Refresh()
        {
            _SetConstellationBlock(0);
            _SetConstellationBlock(1);
            _SetConstellationBlock(2);
        }

        private void _SetConstellationBlock(int index)
        {
            // Each career is a single bit: index 0 gives 1, index 1 gives 2 and index 2 gives 4.
            // This way each cell reads a different career's constellation.
            PetCareerEnum petCareer = (PetCareerEnum)(1 << index);
            ConstellationInfo info = hostPlayerPetsInfo.GetConstellationInfo(petCareer);
            int hostPlayerMainStarLv = info.GetMainStarLevel();
            var vicestarLvList = info.GetViceStarLevels();

            // The same star levels produce two separate stat lists, one for the player and one for
            // the pet. Each list feeds its own stat label and combat power label.
            StatUpList playerStatUpList = PetConstellationHelper.GetFinalStatUpList(CharacterType.Player, petCareer, hostPlayerMainStarLv, vicestarLvList);
            _SetPlayerStatUp(_playerStatUpLabel[index], playerStatUpList);
            _SetPlayerCombatPower(_playerCombatPowerLabel[index], playerStatUpList);

            StatUpList petStatUpList = PetConstellationHelper.GetFinalStatUpList(CharacterType.Pet, petCareer, hostPlayerMainStarLv, vicestarLvList);
            _SetPetStatUp(_petStatUpLabel[index], petStatUpList);
            _SetPetCombatPower(_petCombatPowerLabel[index], petCareer, petStatUpList);
        }

        private void _SetPlayerStatUp(UILabel label, StatUpList statUpList)
        {
            string strStatUp = UIPetUtility.GetStatStringsByStatUpList(statUpList);
            label.SetTextEx(strStatUp);
        }

        private void _SetPlayerCombatPower(UILabel label, StatUpList statUpList)
        {
            // The player's combat power is the raw value of the stat list scaled by the config
            // multiplier. For example, a raw 1000 with a multiplier of 0.5 shows 500.
            float cp = CombatPowerUtility.GetCombatPowerByStatUpList(statUpList);
            //感觉这里和Lua中的一样，也只要调这个接口就行了，我就自己拉出来独立算了。
            cp *= petSystemConfig.pet_constellation_player_combatpower_multi;

            // The float uses default formatting, so a fractional result such as 500.5 appears with
            // its decimals inside the locale template.
            string strCP = string.Format("{0}", cp);
            string strCombatPower = string.Format(LocaleConfig.pet_constellation_combat_player_text, strCP);
            label.SetTextEx(strCombatPower);
        }

        private void _SetPetStatUp(UILabel label, StatUpList statUpList)
        {
            string strStatUp = UIPetUtility.GetStatStringsByStatUpList(statUpList);
            label.SetTextEx(strStatUp);
        }
        
        /// <summary>
        /// The pet figure comes from a helper that takes the career as well as the stats, and it
        /// has no separate multiplier step, unlike the player figure.
        /// </summary>
        private void _SetPetCombatPower(UILabel label, PetCareerEnum petCareer, StatUpList statUpList)
        {
            //统计玩家宠物全部属性提升后的总战力
            float cp = PetConstellationHelper.GetHostPlayerPetsConstellationCPByStatUpList(petCareer, statUpList);

            string strCP = string.Format("{0}", cp);
            string strCombatPower = string.Format(LocaleConfig.pet_constellation_combat_pet_text, strCP);
            label.SetTextEx(strCombatPower);
        }


        
        private void _OnClickButtonExit(GameObject go)
        {
            // The close button sends false, which switches the detail window off through Lua.
            UIPetConstellationLua.SwitchUIPetConstellationGraphDetail(false);
        }
    }
}
