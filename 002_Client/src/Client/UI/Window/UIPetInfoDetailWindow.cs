/*
 * Builds the pet detail screen from a left panel, two right panels (info and mate), a top bar and
 * a tips helper, and fans lifecycle, refresh and tick calls out to them. On each show it first
 * copies the focused pet and its ownership flag from PlayerPetsInfoManager. It then rebuilds the
 * manager's browse list, and sub-panels read this shared state through the window's public fields.
 * The info and mate panels are switched so only one is open; dialogues and closing go through
 * UIPetDetailLua. The previous/next lookups walk the browse list built here, which is cleared on
 * hide.
 */
using Client.Stock;
using System.Collections.Generic;
using Unique;
using Unique.UIEngine;
using UnityEngine;
using Metadata;

namespace Client.UI.Window
{
    public class UIPetInfoDetailWindow : UIWindow<UIPetInfoDetailWindow, Controller.UIPetInfoDetailController>
    {
        /// <summary>
        /// Focused pet, copied from PlayerPetsInfoManager on every Refresh; the mate panel reads it
        /// directly from here.
        /// </summary>
        public SinglePetInfo singlePetInfo;
        public UIPetLocaleConfig LocaleConfig;
        public PetSystemConfig SystemConfig;
        public HostPlayerInfo playerInfo;
        public HostPlayerPetsInfo PlayerPetsInfo;
        /// <summary>
        /// True when the focused pet belongs to the host player; decides whether a browse list is
        /// built in _SetShowPetList.
        /// </summary>
        public bool focusPetIsMine;
        private UIPetsDetailTop _top;

        private UIPetsPanelLeft _uiPetsPanelLeft;//左侧
        private UIPetsPanelRightInfo _uiPetsPanelRightInfo;//右侧
        private UIPetsPanelRightMate _uiPetsPanelRightMate;//右侧
        public UIPetsDetailLuaTips petLuaTips;

        public UIEventRegister Register;

        public UIPetInfoDetailWindow() : base()
        {
            Register = new UIEventRegister();
        }

        /// <summary>
        /// Configs and host player data are fetched once here rather than on every show. Each panel
        /// is bound to a child transform found by a fixed path.
        /// </summary>
        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            LocaleConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>(false);
            SystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
            playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            PlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();

            _uiPetsPanelLeft = new UIPetsPanelLeft(_transform.DeepFindEx("PetInfoLeft"), this);
            _uiPetsPanelRightInfo = new UIPetsPanelRightInfo(_transform.DeepFindEx("PetInfoRight/PetInfoRightBasic"), this);
            _uiPetsPanelRightMate = new UIPetsPanelRightMate(_transform.DeepFindEx("PetInfoRight/PetInfoRightFriends"), this);
            _top = new UIPetsDetailTop(this);
            petLuaTips = new UIPetsDetailLuaTips(_transform);
        }

        /// <summary>
        /// The top bar is not disposed here; it is only attached and detached on show and hide.
        /// </summary>
        protected override void _DisposeImpl()
        {
            _uiPetsPanelLeft.OnDispose();
            _uiPetsPanelRightInfo.OnDispose();
            _uiPetsPanelRightMate.OnDispose();
            petLuaTips.Dispose();

            base._DisposeImpl();
        }

        /// <summary>
        /// Refresh runs before the panels' OnShow so the focused pet and browse list are current
        /// when they draw; the mate panel's OnShow refreshes once more.
        /// </summary>
        protected override void _OnShowImpl()
        {
            Refresh();
            _uiPetsPanelLeft.OnShow();
            _uiPetsPanelRightInfo.OnShow();
            _uiPetsPanelRightMate.OnShow();
            petLuaTips.Show();
            _top.AttachTopDisplay();

            base._OnShowImpl();
        }

        /// <summary>
        /// Clearing the browse list first makes GetPreviousPetId and GetNextPetId return -1 until
        /// the window is shown again.
        /// </summary>
        protected override void _OnHideImpl()
        {
            PlayerPetsInfoManager.Instance.SetShowPetList(null);
            _top.DetachTopDisplay();
            _uiPetsPanelLeft.OnHide();
            _uiPetsPanelRightInfo.OnHide();
            _uiPetsPanelRightMate.OnHide();
            petLuaTips.Hide();

            base._OnHideImpl();
        }

        #region 数据刷新
        /// <summary>
        /// The order matters: focus state and the browse list must be set before the panels
        /// refresh, because they read singlePetInfo from this window.
        /// </summary>
        public void Refresh()
        {
            singlePetInfo = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;
            focusPetIsMine = PlayerPetsInfoManager.Instance.FocusPetIsMine;

            _SetShowPetList();

            _uiPetsPanelLeft.Refresh();
            _uiPetsPanelRightInfo.Refresh();
            _uiPetsPanelRightMate.Refresh();
        }
        #endregion 数据刷新

        #region tick
        /// <summary>
        /// The controller only checks that the window exists, so this Visible check is what stops
        /// hidden panels from ticking.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (!Visible)
            {
                return;
            }

            _uiPetsPanelLeft.OnTick(deltaTime);
            _uiPetsPanelRightInfo.OnTick(deltaTime);
            _uiPetsPanelRightMate.OnTick(deltaTime);
        }
        #endregion tick

        #region 各种操作
        /// <summary>
        /// The other right panel is closed before the requested one opens, keeping exactly one
        /// visible. Values other than Info and Mate change nothing.
        /// </summary>
        public void OpenSubWindow(UIPetsDetailRightPanel subPanel)
        {
            if (subPanel == UIPetsDetailRightPanel.Info)
            {
                _uiPetsPanelRightMate.OnClose();
                _uiPetsPanelRightInfo.OnOpen();
            }
            else if (subPanel == UIPetsDetailRightPanel.Mate)
            {
                _uiPetsPanelRightInfo.OnClose();
                _uiPetsPanelRightMate.OnOpen();
            }
        }

        /// <summary>
        /// Each dialogue kind is opened through its own UIPetDetailLua switch; unlisted values are
        /// ignored.
        /// </summary>
        public void OpenSubDialogue(UIPetsDetailDialogue dialogue)
        {
            UIPetsDetailDialogue dia = dialogue;

            switch (dia)
            {
                case UIPetsDetailDialogue.Level:
                    {
                        UIPetDetailLua.SwitchUIPetInfoUpLevel(true);
                        break;
                    }
                case UIPetsDetailDialogue.Star:
                    {
                        UIPetDetailLua.SwitchUIPetInfoUpStar(true);
                        break;
                    }
                case UIPetsDetailDialogue.Gradation:
                    {
                        UIPetDetailLua.SwitchUIPetInfoUpGrade(true);
                        break;
                    }
                case UIPetsDetailDialogue.Rebirth:
                    {
                        UIPetDetailLua.SwitchUIPetInfoReborn(true);
                        break;
                    }
                case UIPetsDetailDialogue.Brief:
                    {
                        UIPetDetailLua.SwitchUIPetInfoBrief(true);
                        break;
                    }
                default:
                    break;
            }
        }

        public void CloseDetailWindow()
        {
            UIPetDetailLua.SwitchUIPetInfoDetail(false);
        }

        #region 特效
        public void PlayPetUpEffect()
        {
            _uiPetsPanelLeft.PlayPetUpEffect();
        }
        #endregion 特效
        /// <summary>
        /// Returns the id just before the focused pet in the browse list. It returns -1 when there
        /// is no list, fewer than two entries, or the focused pet is first or absent. Example: list
        /// [3,7,9] with focus 7 returns 3, and focus 3 returns -1.
        /// </summary>
        public int GetPreviousPetId()
        {
            int petId = PlayerPetsInfoManager.Instance.FocusPetId;
            List<int> showPetList = PlayerPetsInfoManager.Instance.ShowPetList;

            if (showPetList != null && showPetList.Count > 1)
            {
                for (int i = 0; i < showPetList.Count; ++i)
                {
                    if (showPetList[i] == petId && i > 0)
                    {
                        return showPetList[i - 1];
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Mirror of GetPreviousPetId for the following entry: with [3,7,9], focus 7 returns 9 and
        /// focus 9 returns -1.
        /// </summary>
        public int GetNextPetId()
        {
            int petId = PlayerPetsInfoManager.Instance.FocusPetId;
            List<int> showPetList = PlayerPetsInfoManager.Instance.ShowPetList;

            if (showPetList != null && showPetList.Count > 1)
            {
                for (int i = 0; i < showPetList.Count; ++i)
                {
                    if (showPetList[i] == petId && i < showPetList.Count - 1)
                    {
                        return showPetList[i + 1];
                    }
                }
            }
            return -1;
        }
        #endregion 各种操作

        /// <summary>
        /// For the host's own pet, the list holds the ids of owned pets with loaded Detail, in
        /// SinglePetInfoList order. For another player's pet the list is cleared, so both neighbour
        /// lookups return -1.
        /// </summary>
        private void _SetShowPetList()
        {
            if (focusPetIsMine)
            {
                List<int> showPetIds = new List<int>();
                List<SinglePetInfo> petList = this.PlayerPetsInfo.SinglePetInfoList;
                for (int i = 0; i < petList.Count; ++i)
                {
                    if (petList[i].Owned && petList[i].Detail != null)
                    {
                        showPetIds.Add(petList[i].PetId);
                    }
                }

                PlayerPetsInfoManager.Instance.SetShowPetList(showPetIds);
            }
            else
            {
                PlayerPetsInfoManager.Instance.SetShowPetList(null);
            }
        }
    }
}
