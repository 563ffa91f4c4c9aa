/*
 * Drives the role-creation screen. On show it picks a random career, gender and look, passes each
 * pick to the current account role, and validates the typed name before asking to create the role
 * and then log in with it, using account and player-info events. The five sub-panels built during
 * initialisation get their show, hide, tick, refresh and dispose calls forwarded from here.
 * Refresh is deferred: OnRefresh only sets a flag, and the next OnTick redraws all five panels
 * once. Event handlers are attached in show and removed in hide, and _clickingCreateAndLogin links
 * a create click to the later login request.
 */
using Client.Account;
using LanraRel.Bean;
using Metadata;
using System.Collections.Generic;
using System;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIRoleCreateWindow : UIWindow<UIRoleCreateWindow, Controller.UIRoleCreateController>
    {
        /// <summary>
        /// Filled in _InitialiseImpl from the metadata manager. LocaleConfig supplies every hint
        /// text shown by this window.
        /// </summary>
        public CreateRoleConfig RoleConfig;
        public UILoginLocaleConfig LocaleConfig;
        private UIRoleCreateBottom _bottom;
        private UIRoleCreateCenter _center;
        private UIRoleCreateLeft _left;
        private UIRoleCreateRight _right;
        private UIRoleCreateTop _top;
        public UIEventRegister _Register = new UIEventRegister();

        /// <summary>
        /// Starts at -1 so that it matches no real index, and _InitRandom replaces it on every
        /// show.
        /// </summary>
        public int careerIndex = -1;
        public CareerType careerType;
        public GenderType genderType;
        public int look = -1;

        /// <summary>
        /// Set once a create request has been sent, and cleared on a failure reply or on login
        /// success. While it is set, a newly added player info for the selected role triggers the
        /// login request.
        /// </summary>
        private bool _clickingCreateAndLogin = false;

        /// <summary>
        /// True after a random pick or a career change, false after a head change; other code can
        /// read it only through needResetBornPosition.
        /// </summary>
        private bool _needResetBornPosition = true;
        public bool needResetBornPosition { get { return _needResetBornPosition; } }

        /// <summary>
        /// Dirty flag read and cleared by OnTick, so several OnRefresh calls in one frame cause a
        /// single redraw.
        /// </summary>
        private bool _refresh = false;

        public UIRoleCreateWindow()
        {
        }

        protected override void _InitialiseImpl()
        {
            // The configs are fetched before the panels are built, and the panels receive this
            // window in their constructors.
            RoleConfig = Metadata.MetadataManager.Instance.GetConfig<CreateRoleConfig>();
            LocaleConfig = Metadata.MetadataManager.Instance.GetConfig<UILoginLocaleConfig>();

            // Each panel wraps a child transform found by name under the window root.
            _bottom = new UIRoleCreateBottom(_transform.DeepFindEx("Bottom"), this);
            _center = new UIRoleCreateCenter(_transform.DeepFindEx("Center"), this);
            _left = new UIRoleCreateLeft(_transform.DeepFindEx("Left"), this);
            _right = new UIRoleCreateRight(_transform.DeepFindEx("Right"), this);
            _top = new UIRoleCreateTop(_transform.DeepFindEx("Top"), this);
        }

        protected override void _DisposeImpl()
        {
            _bottom.OnDispose();
            _center.OnDispose();
            _left.OnDispose();
            _right.OnDispose();
            _top.OnDispose();
        }

        protected override void _OnShowImpl()
        {
            // Each subscription here is removed in _OnHideImpl, so account and player-info replies
            // reach the window only while it is shown.
            AccountManager.Instance.OnRandomNameReplied += _HandleOnRandomNameReplied;
            AccountManager.Instance.OnRoleCreated += _HandleOnRoleCreated;
            AccountManager.Instance.OnRoleCreatedFailure += _HandleOnRoleCreatedFailure;
            PlayerInfoManager.Instance.OnPlayerInfoAdded += _HandleOnPlayerInfoAdded;
            AccountManager.Instance.OnRoleLoginSuccess += _HandleLoginSuccess;

            // The random pick comes before the center panel is shown and before the refresh is
            // queued, so the first redraw shows the random role.
            _InitRandom();

            _center.OnShow();
            OnRefresh();
        }

        protected override void _OnHideImpl()
        {
            AccountManager.Instance.OnRandomNameReplied -= _HandleOnRandomNameReplied;
            AccountManager.Instance.OnRoleCreated -= _HandleOnRoleCreated;
            AccountManager.Instance.OnRoleCreatedFailure -= _HandleOnRoleCreatedFailure;
            PlayerInfoManager.Instance.OnPlayerInfoAdded -= _HandleOnPlayerInfoAdded;
            AccountManager.Instance.OnRoleLoginSuccess -= _HandleLoginSuccess;

            _center.OnHide();
        }

        public void OnTick(float deltaTime)
        {
            if (_refresh)
            {
                _OnRefresh();
                _refresh = false;
            }

            // The center panel ticks every frame, whether or not a refresh is pending.
            _center.OnTick(deltaTime);
        }

        public void OnRefresh()
        {
            _refresh = true;
        }

        protected void _InitRandom()
        {
            // Next has an exclusive upper bound, so the career index is 0 to 2, the gender check
            // is 0 or 1 (Female or Male, equally likely) and the look is 0 to 2.
            Random random = new Random();
            careerIndex = random.Next(0, 3);
            careerType = UIRoleTools.GetCareerTypeByIndex((CareerIndex)careerIndex);
            genderType = random.Next(0, 2) != 0 ? GenderType.Female : GenderType.Male;
            look = random.Next(0, 3);
            _needResetBornPosition = true;

            var accountRole = AccountManager.Instance.CurrentRole;
            // With no current role, the picks stay local to the window and no name is requested.
            if (accountRole != null)
            {
                accountRole.OnPickGender(genderType);
                accountRole.OnPickCareer(careerType);
                accountRole.OnPickLook(look);

                // The hard name request is used here and by the random-name button, while later
                // career and gender changes use the soft request.
                _bottom._AskRandomNameHard();
            }
        }

        protected void _OnRefresh()
        {
            _bottom.OnRefresh();
            _center.OnRefresh();
            _left.OnRefresh();
            _right.OnRefresh();
            _top.OnRefresh();
        }

        public void _OnClickExit()
        {
            // The window is hidden first. It then returns to role select if the account already
            // has roles, and to account login if it has none.
            _controller.Visible = false;

            Dictionary<Int64, RoleShowInfo> roleShowInfoDic = AccountManager.Instance.CurrentRole.RoleShowInfoDic;
            if (roleShowInfoDic.Count > 0)
            {
                Game.Instance.SwitchToRoleSelect();
            }
            else
            {
                Game.Instance.SwitchToAccountLogin();
            }
        }

        public void _OnClickRandomName()
        {
            _bottom._AskRandomNameHard();
        }

        public void _OnClickCreateAndLogin()
        {
            string name = _bottom.GetInputName();
            // A result of 0 sends the create request and results 1 to 5 show a matching hint; any
            // other value shows nothing and sends nothing.
            var nameCheckRet = GameCheckRoleName.CheckRoleName(name);
            switch (nameCheckRet)
            {
                case 0:
                {
                    var accountRole = AccountManager.Instance.CurrentRole;
                    accountRole.AskCreateRole(name);
                    // The result arrives later through _HandleOnRoleCreated or
                    // _HandleOnRoleCreatedFailure.
                    _clickingCreateAndLogin = true;
                }
                break;
                case 1:
                    MessageHint.Show(LocaleConfig.hint_player_name_too_short);
                    break;
                case 2:
                    MessageHint.Show(LocaleConfig.hint_player_name_too_long);
                    break;
                case 3:
                    MessageHint.Show(LocaleConfig.hint_name_illegal_symbol);
                    break;
                case 4:
                    MessageHint.Show(LocaleConfig.hint_name_start_with_digit);
                    break;
                case 5:
                    MessageHint.Show(LocaleConfig.hint_name_banned_word);
                    break;
            }

            // This statistic is recorded on every click, whether or not the name passed the check.
            DotStatistics.Statistics(114);
        }

        public void _OnSelectCareer(int careerIndex)
        {
            // Clicking the career that is already selected does nothing: no name request, no
            // refresh and no statistic.
            if (this.careerIndex == careerIndex)
            {
                return;
            }

            this.careerIndex = careerIndex;
            careerType = UIRoleTools.GetCareerTypeByIndex((CareerIndex)careerIndex);

            var accountRole = AccountManager.Instance.CurrentRole;
            accountRole.OnPickCareer(careerType);

            // Changing career asks for a new name and resets the born position.
            _bottom._AskRandomNameSoft();
            _needResetBornPosition = true;
            OnRefresh();

            DotStatistics.Statistics(111);
        }

        public void _OnSelectHead(int headIndex)
        {
            // The head index is split into gender and look by UIRoleTools. For example, head 3
            // gives look 1 and the raw gender value 2.
            GenderType curGender = UIRoleTools.GetGenderTypeByHeadIndex(headIndex);
            int curLook = UIRoleTools.GetLookByHeadIndex(headIndex);
            if (genderType == curGender && look == curLook)
            {
                return;
            }

            // A new name is requested only when the gender changes; a change of look alone keeps
            // the current name.
            bool genderChange = false;
            if (genderType != curGender)
            {
                genderChange = true;
            }

            genderType = curGender;
            look = curLook;

            var accountRole = AccountManager.Instance.CurrentRole;
            accountRole.OnPickGender(genderType);
            accountRole.OnPickLook(look);

            if (genderChange)
            {
                _bottom._AskRandomNameSoft();
            }
            // Unlike a career change, a head change keeps the current born position.
            _needResetBornPosition = false;
            OnRefresh();

            DotStatistics.Statistics(112);
        }

        private void _HandleOnRandomNameReplied(string name)
        {
            _bottom._HandleOnRandomNameReplied(name);
            DotStatistics.Statistics(113);
        }

        private void _HandleOnRoleCreated(long roleId)
        {
            // Selecting the new role makes its id the value that _HandleOnPlayerInfoAdded compares
            // against.
            AccountManager.Instance.CurrentRole.OnSelectRole(roleId);
        }

        private void _HandleOnPlayerInfoAdded(PlayerInfoManager arg1, PlayerInfo arg2)
        {
            // Player info that arrives when no create request is pending is ignored. On an id
            // mismatch the flag stays set and no login is requested.
            if (_clickingCreateAndLogin)
            {
                var accountRole = AccountManager.Instance.CurrentRole;
                if (accountRole.SelectedRoleId != arg2.RoleID)
                {
                    Console.Error.WriteLine("不是现在在创建的角色，异常");
                    return;
                }

                // On success, _HandleLoginSuccess hides the window and clears the flag.
                accountRole.AskRoleLogin();
            }
        }

        private void _HandleOnRoleCreatedFailure(CreateRoleServerReply reply)
        {
            switch (reply)
            {
                case CreateRoleServerReply.DuplicatedName:
                    MessageHint.Show(LocaleConfig.hint_name_same);
                    break;
                case CreateRoleServerReply.IllegalCharacter:
                    MessageHint.Show(LocaleConfig.hint_name_illegal_character);
                    break;
                case CreateRoleServerReply.BannedWord:
                    MessageHint.Show(LocaleConfig.hint_name_banned_word);
                    break;
                case CreateRoleServerReply.ParameterError:
                    MessageHint.Show(LocaleConfig.hint_name_param_error);
                    break;
                // Any reply not listed above gets the same parameter-error hint as ParameterError.
                default:
                    MessageHint.Show(LocaleConfig.hint_name_param_error);
                    break;
            }

            // Clearing the flag stops a later player-info event from starting a login.
            _clickingCreateAndLogin = false;
        }

        private void _HandleLoginSuccess()
        {
            _controller.setVisible(false);
            _clickingCreateAndLogin = false;
        }

    }
}
