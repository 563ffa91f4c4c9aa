/*
 * Runs the pet main window, which has a Lua-driven top bar, a left panel and a right panel of
 * three two-slot teams. Initialisation loads configs, the bag and the host's pet info, then builds
 * the panels, which read these fields back through this window. Team edits go to a shared
 * PetChangeHelper, which is reset from the host's real teams on every show. The edits are sent
 * only when exit passes the helper's check. The window also tracks a decompose mode and a list of
 * pets chosen for decomposition, which is cleared on hide.
 */
using Client.UI.Controller;
using System.Collections.Generic;
using UnityEngine;
using Unique.UIEngine;
using Unique;
using LanraRel;
using Metadata;
using Client.Stock;
using Client.StageUnits;
using Client.Character;
using LuaInterface;
using Lua;

namespace Client.UI.Window
{
    /// <summary>
    /// 「宠物替换」界面
    /// </summary>
    public class UIPetsMainWindow : UIWindow<UIPetsMainWindow, UIPetsMainController>
    {
        #region private member variables
        /// <summary>
        /// Taken from hostPlayerPetsInfo during initialisation. It holds the pending team layout
        /// that the team bars and the peer-skill view read, instead of the host's current teams.
        /// </summary>
        private PetChangeHelper _petChangeHelper;

        /// <summary>
        /// 多语言表
        /// </summary>
        public UIPetLocaleConfig LocaleConfig;
        public PetSystemConfig SystemConfig;
        public HostPlayerPetsInfo hostPlayerPetsInfo; // 主角拥有宠物的信息
        public PlayerBag PlayerBag; // 主角背包
        public UIEventRegister Register;

        private UIPetsMainLeft _left;
        private UIPetsMainRight _right;
        private UIPetsMainTop _top;

        private UIPetGuide _guide;

        /// <summary>
        /// Each entry pairs a widget with the right-hand icon stored in its data field. Entries are
        /// added through AddWidgets.
        /// </summary>
        public List<DragTriggerInfo> dragTriggerInfos;

        private bool _decomposeMode;

        private bool _isShowed = false;

        /// <summary>
        /// Pet ids chosen for decomposition, without duplicates because ChosenDecomposePet checks
        /// before adding. The list is emptied on hide and by ClearDecomposePets.
        /// </summary>
        public List<int> _chosenDecomposePetIds;

        public Transform dragPanel;
        #endregion

        #region CONSTRUCT

        public UIPetsMainWindow()
        {
            Register = new UIEventRegister();
            dragTriggerInfos = new List<DragTriggerInfo>();
            _chosenDecomposePetIds = new List<int>();
        }
        #endregion

        #region PPROPERTIES
        public bool GuideMode { get { return _guide.GuideMode; } }
        public PetChangeHelper petChangeHelper { get { return _petChangeHelper; } }
        public UIPetsMainLeft leftView { get { return _left; } }
        #endregion

        #region PUBLIC METHOD
        /// <summary>
        /// The order matters. hostPlayerPetsInfo and _petChangeHelper must be set before the panels
        /// are built, because the panels and their team bars read them through this window. Both
        /// panels are constructed before either AfterInit runs.
        /// </summary>
        protected override void _InitialiseImpl()
        {
            ExtendedUIManifest.SetTranslateHandler(this._uiManifest.manifest);
            _uiManifest.manifest.TranslateI18N();

            LocaleConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>(false);
            SystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
            PlayerBag = BagManager.Instance.GetPlayerBag();
            hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            _petChangeHelper = hostPlayerPetsInfo.petChangeHelper;
            _petChangeHelper.Reset(hostPlayerPetsInfo.PetTeams);

            dragPanel = this._transform.DeepFindEx("PanelTopMeshTrigger");
            _guide = new UIPetGuide(this);

            _top = new UIPetsMainTop(this);
            
            _left = new UIPetsMainLeft(_transform.DeepFindEx(UIPetsMainConfig._NAME_PANEL_LEFT), this);
            _right = new UIPetsMainRight(_transform.DeepFindEx(UIPetsMainConfig._NAME_PANEL_RIGHT), this);

            _left.AfterInit();
            _right.AfterInit();
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
            _guide.OnDispose();
            _left.OnDispose();
            _right.OnDispose();
        }

        protected override void _OnShowImpl()
        {
            if (this._isShowed == false)
            {
                this._isShowed = false;
            }
            // Resetting from the host's current teams on every show throws away any edits left
            // over from an earlier session in which the change request was never sent.
            _petChangeHelper.Reset(hostPlayerPetsInfo.PetTeams);
            _left.OnShow();
            _right.OnShow();

            _top.AttachTopDisplay();
        }

        /// <summary>
        /// Scrolling is turned back on in case a guide animation or a freeze left it disabled.
        /// Hiding the panels removes their event subscriptions, and the decompose choices are
        /// cleared so the next show starts empty.
        /// </summary>
        protected override void _OnHideImpl()
        {
            if (this._isShowed == true)
            {
                this._isShowed = false;
            }
            _top.DetachTopDisplay();
            _left.SetGridScroll(true);
            _left.OnHide();
            _right.OnHide();
            _SetGetNewPetHint();
            _chosenDecomposePetIds.Clear();
        }

        private void _SetGetNewPetHint()
        {
            PlayerPetsInfoTools.SetGetNewPet(false);
        }

        /// <summary>
        /// Nothing ticks while the window is hidden, so the panels' deferred refreshes and effect
        /// counters pause until it is shown again.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (!Visible)
                return;
            if (_left != null)
            {
                _left.OnTick(deltaTime);
            }
            if (_right != null)
            {
                _right.OnTick(deltaTime);
            }
        }

        /// <summary>
        /// Opens the detail view only when the pending team at teamId has both a master id and a
        /// slave id above 0. With master 12 and slave 0, nothing happens. Closing needs no ids.
        /// </summary>
        public void UIPetPeerSkillDetail(bool open, int teamId)
        {
            if (open)
            {
                var petTeam = hostPlayerPetsInfo.petChangeHelper.PetTeams[teamId];
                if (petTeam.MasterPetId > 0 && petTeam.SlavePetId > 0)
                {
                    UIPetsMainLua.SwitchUIPetsPeerSkillDetail(true, petTeam.MasterPetId, petTeam.SlavePetId);
                }
            }
            else
            {
                UIPetsMainLua.SwitchUIPetsPeerSkillDetail(false);
            }
        }
        public void Refresh()
        {
            _left.Refresh();
            _right.Refresh();
        }

        public void RefreshHint()
        {
            _left.RefreshHint();
        }

        //Freeze gridScroll complete
        public void PlayGuideAnim(string anim, bool active, int wrapMode)
        {
            _guide.PlayGuideAnim(anim, active, wrapMode);
            _left.SetGridScroll(!active);
        }
        /// <summary>
        /// The argument is inverted because SetGridScroll takes "scroll enabled": freeze true
        /// disables scrolling.
        /// </summary>
        public void FreezeGridScrool(bool freeze)
        {
            _left.SetGridScroll(!freeze);
        }

        public void AddWidgets(UIWidget uiwidget ,UIPetRightIcon uiPetRightIcon)
        {
            DragTriggerInfo  info = new DragTriggerInfo(uiwidget);
            info.data = uiPetRightIcon;
            dragTriggerInfos.Add(info);

        }
        public void ChangePet(int petIndex, int petId)
        {
            _petChangeHelper.ChangePet(petIndex, petId);
        }
        public void ExchangePet(int leftPetIndex, int rightPetIndex)
        {
            _petChangeHelper.ExchangePet(leftPetIndex, rightPetIndex);
        }
        /// <summary>
        /// The check fills badList by reference. When it passes, the window closes through
        /// _SafeClose. Otherwise a confirmation box is shown, and its OK handler only calls
        /// MakeEverythingAlright; the handler itself does not close the window.
        /// </summary>
        public void OnClickButtonExit()
        {
            var badList = new List<int>();
            if (_petChangeHelper.IsEverythingAlright(ref badList))
            {
                _SafeClose();
            }
            else
            {
                MessageBox.Show(LocaleConfig.common_hint,
                                LocaleConfig.pet_auto_follow_message,
                                LocaleConfig.common_ok,
                                LocaleConfig.common_cancer,
                                _OnClickMessageBoxButton);
            }
        }

        private void _OnClickMessageBoxButton(UIMessageBoxButton OkOrCancel)
        {
            if (OkOrCancel == UIMessageBoxButton.Ok)
            {
                _petChangeHelper.MakeEverythingAlright();
            }
        }

        /// <summary>
        /// Sends the pending team change first, then resets the host unit's pet switch and updates
        /// attention. Finally it hides the registered UIPetsMainController, which leads to
        /// _OnHideImpl.
        /// </summary>
        private void _SafeClose()
        {
            _petChangeHelper.RequestChangePet();
            _PetUnitResetSwitch();
            UIPetJumpLuaTools.UpdateAttention();
            var controller = UIControllerManager.Instance.GetController<UIPetsMainController>();
            if (controller != null)
            {
                controller.Visible = false;
            }
        }

        private void _PetUnitResetSwitch()
        {
            var host = PlayerManager.Instance.GetHostPlayer();
            int changeMasterPetId = -1;
            int changeSlavePetId = -1;
            if (host != null)
            {
                var playerUnit = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
                PetSwitchTools.ResetSwitch(playerUnit, out changeMasterPetId, out changeSlavePetId);
            }
        }
        #endregion

        /// <summary>
        /// Sets the flag before refreshing, so the panels read the new mode when they redraw.
        /// </summary>
        public void SetDecomposeMode(bool active)
        {
            _decomposeMode = active;
            _left.SetDecomposeMode(active);
            Refresh();
        }

        public bool GetDecomposeMode()
        {
            return _decomposeMode;
        }

        /// <summary>
        /// Acts as a toggle. A chosen id is always removed without checks. An unchosen id is added
        /// only if the host has info for it and CanDecompose returns none of the three blocking
        /// conditions. Each of those conditions shows its own hint, and an unknown id is ignored
        /// silently.
        /// </summary>
        public void ChosenDecomposePet(int petId)
        {
            if (_chosenDecomposePetIds.Contains(petId))
            {
                _chosenDecomposePetIds.Remove(petId);
                Refresh();
            }
            else
            {
                var singlePetInfo = hostPlayerPetsInfo.GetSinglePetInfo(petId);
                if (singlePetInfo == null)
                {
                    return;
                }
                var canDecompose = PetDecomposeHelper.CanDecompose(singlePetInfo.PetId);
                if (canDecompose == DecomposeCondition.PetNotOwnedAndWithoutPiece)
                {
                    MessageHint.Show(LocaleConfig.pet_cant_decompose_hint1);
                    return;
                }
                if (canDecompose == DecomposeCondition.IsFollowPet)
                {
                    MessageHint.Show(LocaleConfig.pet_cant_decompose_hint2);
                    return;
                }
                if (canDecompose == DecomposeCondition.PetIsNotJustBorn)
                {
                    MessageHint.Show(LocaleConfig.pet_cant_decompose_hint3);
                    return;
                }
                if (!_chosenDecomposePetIds.Contains(petId))
                {
                    _chosenDecomposePetIds.Add(petId);
                    Refresh();
                }
            }
        }
        public bool IsChosenDecomposePet(int petId)
        {
            if (_chosenDecomposePetIds.Contains(petId))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the live list, not a copy, so changes made by the caller affect the window's
        /// selection.
        /// </summary>
        public List<int> GetChosenDecomposePetIds()
        {
            return _chosenDecomposePetIds;
        }

        public void ClearDecomposePets()
        {
            _chosenDecomposePetIds.Clear();
            Refresh();
        }

        /// <summary>
        /// 包括队长
        /// </summary>
        /// <param name="positive"></param>
        public void SetPetRightIconAllPositive(bool positive)
        {
            // Covers pet indexes 1 to 6, meaning both slots of all three teams.
            for (int i = 0; i < 6; i++)
            {
                SetPetRightIconPositive(i+1, positive);
            }
        }

        /// <summary>
        /// 包括队长
        /// </summary>
        /// <param name="petIndex"></param>
        /// <param name="positive"></param>
        public void SetPetRightIconPositive(int petIndex, bool positive)
        {
            // Turns a 1-based pet index into a team and a slot. Index 4 gives teamId (3)/2 = 1 and
            // petOrder 3%2 = 1, the second slot of the second team. This is the reverse of the
            // position formula used in UIPetsTeamBar.
            var teamId = (petIndex - 1) / 2;
            var petOrder = (petIndex - 1) % 2;
            _right.SetPositive(teamId, petOrder, positive);
        }

        public void SetPetLeftIconPositive(int gridIndex, bool positive)
        {
            _left.SetPositive(gridIndex, positive);
        }

        public void SetPetLeftIconAllPositive(bool positive)
        {
            _left.SetAllPositive(positive);
        }
    }
}
