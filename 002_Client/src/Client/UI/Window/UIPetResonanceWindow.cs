/*
 * Shows the host's current pet resonance level next to the following one. On every show it reads
 * the host pets' pure combat power and finds the matching resonance. It refreshes the left block
 * with that id (0 when none) and the right block with id + 1, then writes the total combat power.
 * LocaleConfig is loaded at initialisation and both blocks read it during refresh, so it must be
 * set before the first show.
 */
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetResonanceWindow : UIWindow<UIPetResonanceWindow, Controller.UIPetResonanceController>
    {
        public UIPetLocaleConfig LocaleConfig;

        private UILabel _labelTotalCombatPower;

        private UIPetResonanceBlock _leftBlock;
        private UIPetResonanceBlock _rightBlock;

        private UIEventRegister _register;

        public UIPetResonanceWindow()
        {
            _register = new UIEventRegister();
        }

        #region Overrideable

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            LocaleConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();

            var left = _transform.DeepFindEx("Left_Info");
            _leftBlock = new UIPetResonanceBlock(left, this, UIPetResonanceBlock.BlockEnum.Left );

            var right = _transform.DeepFindEx("Right_Info");
            _rightBlock = new UIPetResonanceBlock(right, this, UIPetResonanceBlock.BlockEnum.Right);

            _labelTotalCombatPower = UITools.InitLabel("Text_CombatForcetotal", base.transform, true, false, null);

            var exitButton = _transform.DeepFindEx("OtherButton1");
            _register.onClick(exitButton.gameObject, _OnClickButtonExit);
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
            // Refreshing on each show picks up combat power that changed while the window was
            // hidden.
            _OnRefresh();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

#endregion

        private void _OnRefresh()
        {
            var hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            long combatPower = hostPlayerPetsInfo.GetCombatPowerPure();
            var resonance = PlayerPetResonanceHelper.GetPlayerPetResonance(combatPower);
            // Id 0 stands for no active resonance. Combat power matching resonance 3 gives the
            // left block 3 and the right 4; with no match they get 0 and 1.
            int curId = resonance == null ? 0 : resonance.id;

            _leftBlock.OnRefresh(curId);
            _rightBlock.OnRefresh(curId + 1);
            _SetTotalCombatPower(combatPower);
        }

        private void _SetTotalCombatPower(long combatPower)
        {
            // The localized prefix is followed directly by the number; no separator is added here.
            var text = (string) LocaleConfig.pet_total_combatpower + combatPower.ToString();
            _labelTotalCombatPower.SetTextEx(text);
        }

        private void _OnClickButtonExit(GameObject gameobject)
        {
            UIPetsMainLua.SwitchUIPetsResonance(false);
        }
    }
}
