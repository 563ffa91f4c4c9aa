/*
 * Drives one pet slot in the right column of the pets window. A slot can be filled, empty and
 * unlocked, or locked. Refresh resolves the slot's pet through the window's pet change helper and
 * updates the head, career, star, lock text, tip and colliders. A filled slot can be dragged.
 * Dropping it on another slot asks the target to exchange, and dropping it on nothing requests
 * ChangePet(0) for this slot. An empty unlocked slot's add button shows a hint or a recruit
 * prompt, depending on how many pets are owned. AfterInit must follow construction, because it
 * creates the drag control and subscribes the events that OnDispose later removes.
 * SetPositive(false) blocks every click, drag and change.
 */
using System;
using UnityEngine;
using Unique;
using Client;
using Unique.UIEngine;
using LuaInterface;

namespace Client.UI.Window
{
    /// <summary>
    /// 宠物右侧栏的单个图标
    /// </summary>
    public class UIPetRightIcon
    {
        /// <summary>
        /// petIndex identifies the slot. It is used for unlock lookups, for the helper's pet id
        /// lookup, for the lock-text key and as the exchange argument.
        /// </summary>
        public UIPetRightIcon(int petIndex, Transform transform, UIPetsMainWindow window, UIPetsTeamBar teamBar)
        {
            // These are the starting cache values that _SetDisplay compares against. _positive
            // starts true, so the slot accepts input until SetPositive(false) is called.
            _petId = -1;
            _positive = true;
            _tempIconPath = string.Empty;
            _tempQuality = -1;

            _petIndex = petIndex;
            _transform = transform;
            _window = window;
            _teamBar = teamBar;

            _unlock = UIPetsUnlockTools.GetPetUnlock(_petIndex);
            // This is the default lock text. For slots 5 and 6 it may be replaced below.
            string description = UIPetsUnlockTools.GetPetUnlockDescription(_petIndex, 1);

            _textureHead = UITools.InitTexture(UI_ElementName.RIGHT_PET_HEAD_TEXTURE, _transform, true);
            _spriteCareer = UITools.InitSprite(UI_ElementName.RIGHT_PET_CAREER, _transform, true);
            _spriteStar = UITools.InitSprite(UI_ElementName.RIGHT_PET_STAR, _transform, true);
            _labelLock = UITools.InitLabel(UI_ElementName.RIGHT_PET_LOCK, _transform, true, false, null);
            _labelLock.SetTextEx(description);
            _labelLock.SetActiveEx(false);
            _transformTip = _transform.DeepFindEx(UI_ElementName.RIGHT_PET_HEAD_TIP);

            // For slots 5 and 6 under the SecondPackage audit type, the lock text comes from the
            // Lua table entry "PetType_<index>_Locked_Description". Each step is null-checked, so
            // the default text remains whenever any of them yields nothing.
            if (petIndex == 5 || petIndex == 6) 
            {
                bool audit = ConfigFileTools.Instance.ConfigFile.auditType == Metadata.AuditType.SecondPackage;

                if (audit)
                {
                    LuaFunction func_getGirlsMessageInterface = Lua.LuaManager.Instance.GetLuaFunction("GlobalHelper_PetsWindow_GetGirlsMessageInterface");
                    if (func_getGirlsMessageInterface != null)
                    {
                        LuaTable girlsMessageInterface = func_getGirlsMessageInterface.CallFunc("Bound").GetObject() as LuaTable;
                        if (girlsMessageInterface != null)
                        {
                            object gender = girlsMessageInterface["PetType_" + petIndex + "_Locked_Description"];
                            if (gender != null && _labelLock != null)
                            {
                                _labelLock.SetTextEx(gender as string);
                            }
                        }
                    }
                }
            }

            // 检查所有对象都已成功初始化
            if (_textureHead != null && _spriteCareer != null && _spriteStar != null && _labelLock != null)
            {
                _displayHead = new UITextureDisplay(_textureHead);
                _window.Register.onClick(_transform, UI_ElementName.RIGHT_PET_HEAD, _OnClickButton1);
                _window.Register.onClick(_transform, UI_ElementName.RIGHT_PET_ADD, _OnClickButton2);

                _valid = true;
            }

            // These lookups run whether or not the icon is valid. The drag widget is registered
            // with the window together with this icon.
            _colliderClick2 = UITools.InitWidget<BoxCollider>(UI_ElementName.RIGHT_PET_ADD, _transform, true);
            _colliderDrag = UITools.InitWidget<BoxCollider>(UI_ElementName.RIGHT_PET_HEAD, _transform, true);
            _widgetDrag = UITools.InitWidget<UIWidget>(UI_ElementName.RIGHT_PET_HEAD, _transform, true);
            _window.AddWidgets(_widgetDrag, this);
        }

        public void AfterInit()
        {
            // OnHide and OnDispose both use the drag control created here, so AfterInit has to run
            // before either of them.
            _dragControl = new UIDragControl(_widgetDrag, _window.dragTriggerInfos, _window.dragPanel);
            _dragControl.OnDragEnd += _HandleOnDragEnd;
            _dragControl.OnDargTriggerChanged += _HandleOnDargTriggerChanged;

            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            hostPlayerInfo.OnRoleVipLevelChanged += _HandleOnRoleVipLevelChanged;
            hostPlayerInfo.OnRoleLevelChanged += _HandleOnRoleLevelChanged;
            // Change and exchange events from the helper both trigger a full Refresh of this slot.
            _window.petChangeHelper.OnChangePet += _HandleOnUIPetChanged;
            _window.petChangeHelper.OnExchangePet += _HandleOnUIPetChanged;
        }

        public void OnHide()
        {
            _dragControl.Hide();
        }

        public void OnDispose()
        {
            _dragControl.OnDragEnd -= _HandleOnDragEnd;
            _dragControl.OnDargTriggerChanged -= _HandleOnDargTriggerChanged;
            _dragControl.Clear();

            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            hostPlayerInfo.OnRoleVipLevelChanged -= _HandleOnRoleVipLevelChanged;
            hostPlayerInfo.OnRoleLevelChanged -= _HandleOnRoleLevelChanged;
            _window.petChangeHelper.OnChangePet -= _HandleOnUIPetChanged;
            _window.petChangeHelper.OnExchangePet -= _HandleOnUIPetChanged;
        }

        public void Refresh()
        {
            // The pet id is resolved again on each Refresh, so swaps made through the helper show
            // up without extra calls.
            _petId = _window.petChangeHelper.GetPetIdByPetIndex(_petIndex);
            var curSingleInfo = _window.hostPlayerPetsInfo.GetSinglePetInfo(_petId);

            if (curSingleInfo != null)
            {
                string texturePath = curSingleInfo.resourceTemplate.icon_texture_path;
                int careerId = curSingleInfo.Template.pet_career;
                // A pet that is not owned is drawn gray at the minimum quality, and its star
                // sprite is hidden.
                int quality = !curSingleInfo.Owned ? PetCfg.PetQualityMin : curSingleInfo.quality;
                _SetDisplay(texturePath, quality, !curSingleInfo.Owned);
                _spriteCareer.spriteName = UIPetUtility.GetPetCareerSpriteName((PetCareerEnum)careerId);

                if (curSingleInfo.Owned && curSingleInfo.Detail != null)
                {
                    _spriteStar.spriteName = UIPetUtility.GetPetStarSpriteName(curSingleInfo.Detail.star);
                    _spriteStar.SetActiveEx(true);
                }
                else
                {
                    _spriteStar.SetActiveEx(false);
                }

                _active = true;
            }
            else
            {
                _active = false;
            }

            // The unlock state is read again here because level and VIP changes call Refresh. The
            // cached _unlock also gates ChangePet, ExchangePet and the add button.
            _unlock = UIPetsUnlockTools.GetPetUnlock(_petIndex);
            _labelLock.SetActiveEx(!_unlock);

            _SetActive(_active);
            // The tip appears only on an empty slot that is already unlocked.
            _transformTip.SetActiveEx(!_active && _unlock);
        }

        public void ChangePet(int petId)
        {
            if (!_unlock)
            {
                return;
            }

            if (!_positive)
            {
                return;
            }

            _window.ChangePet(_petIndex, petId);
        }

        public void ExchangePet(int petIndex)
        {
            if (!_unlock)
            {
                return;
            }

            if (!_positive)
            {
                return;
            }

            // The dragged slot's index comes first and this receiving slot second. The receiver's
            // lock and positive checks therefore decide whether the swap happens.
            _window.ExchangePet(petIndex, _petIndex);
        }

        public void SetLockActive(bool active)
        {
            _labelLock.SetActiveEx(active);
        }

        public void SetPositive(bool positive)
        {
            _positive = positive;
        }

        private void _SetActive(bool active)
        {
            _textureHead.SetActiveEx(active);
            _spriteCareer.SetActiveEx(active);
            if (!active)
            {
                _spriteStar.SetActiveEx(false);
            }
            // A filled slot enables its drag collider and disables the add collider. An empty slot
            // does the reverse, so only empty slots reach _OnClickButton2.
            _colliderDrag.enabled = active;

            if (_colliderClick2 != null)
            {
                _colliderClick2.enabled = !active;
            }
        }

        private void _SetDisplay(string iconPath, int quality, bool isGray)
        {
            // The texture is reloaded only when the path, quality or gray flag differs from the
            // last load. Repeated Refresh calls with the same pet skip the reload.
            if (_tempIconPath != iconPath || _tempQuality != quality || _tempGray != isGray)
            {
                _displayHead.Clear();
                _displayHead.LoadEx(iconPath, quality, isGray);

                _tempIconPath = iconPath;
                _tempQuality = quality;
                _tempGray = isGray;
            }
        }

        private void _OnClickButton1(GameObject go)
        {
            if (!_positive)
            {
                return;
            }

            // In guide mode, tapping the head does not open the detail view.
            if (_window.GuideMode)
            {
                return;
            }

            _petId = _window.petChangeHelper.GetPetIdByPetIndex(_petIndex);
            var curSingleInfo = _window.hostPlayerPetsInfo.GetSinglePetInfo(_petId);
            if (curSingleInfo != null)
            {
                PlayerPetsInfoManager.Instance.SetFocusPetDetailInfo(curSingleInfo.PetId, true);
                UIPetDetailLua.SwitchUIPetInfoDetail(true);
            }
        }

        private void _OnClickButton2(GameObject go)
        {
            if (!_positive)
            {
                return;
            }

            // Only an empty, unlocked slot reacts. A filled or locked slot does nothing here.
            if (!_active && _unlock)
            {
                var locale = _window.LocaleConfig;

                HostPlayerPetsInfo hostPlayerPetsInfo = _window.hostPlayerPetsInfo;
                if (hostPlayerPetsInfo == null)
                {
                    Console.Error.WriteLine(UI_ElementName.RIGHT_PET_BUTTON);
                    return;
                }

                var petInfoList = hostPlayerPetsInfo.SinglePetInfoList;
                if (petInfoList == null)
                {
                    Console.Error.WriteLine(UI_ElementName.RIGHT_PET_BUTTON_ERROR);
                    return;
                }

                // 计算宠物个数
                int petCount = 0;
                // Counting stops at two owned pets, since only the question of whether there are
                // at least two matters below.
                for (int i = 0; i < petInfoList.Count; ++i)
                {
                    if (petInfoList[i].Owned)
                    {
                        ++petCount;
                    }

                    if (petCount >= 2)
                    {
                        break;
                    }
                }

                if (petCount >= 2)
                {
                    // Team status values 0, 1 and 2 each show their own hint. Any other value
                    // shows nothing.
                    int teamStatus = _teamBar.GetTeamPetExistStatus();
                    if (teamStatus == 0)
                    {
                        MessageHint.Show((string)locale.pet_combine_none1);
                    }
                    else if (teamStatus == 1)
                    {
                        MessageHint.Show((string)locale.pet_combine_none2);
                    }
                    else if (teamStatus == 2)
                    {
                        MessageHint.Show((string)locale.pet_combine_none3);
                    }
                }
                else
                {
                    string recruitSystemId = Metadata.SystemModuleEnum.SMET_RECRUIT.ToString();
                    // The lock result is kept in a field so the message box callback can read it
                    // later.
                    _lotteryLocked = Client.LuaDelegate.SystemUnlock.CheckSystemLocked(recruitSystemId, true);
                    if (_lotteryLocked)
                    {
                        // When recruiting is locked, the box offers only OK, and the callback then
                        // does nothing. Otherwise OK and cancel are shown, and OK jumps to the
                        // lottery. The key includes the slot index.
                        MessageBox.Show(UI_ElementName.RIGHT_PET_TIP_TITLE, (string)locale.get_pet_way1, (string)locale.common_ok, _OnClickMessageBoxButton, "lottery_" + _petIndex.ToString());
                    }
                    else
                    {
                        MessageBox.Show(UI_ElementName.RIGHT_PET_TIP_TITLE, (string)locale.get_pet_way2, (string)locale.common_ok, (string)locale.common_cancer, _OnClickMessageBoxButton, "lottery_" + _petIndex.ToString());
                    }
                }
            }
        }

        private void _HandleOnDargTriggerChanged(DragTriggerInfo obj)
        {
        }

        private void _OnClickMessageBoxButton(UIMessageBoxButton OkOrCancel)
        {
            if (OkOrCancel == UIMessageBoxButton.Ok)
            {
                if (!_lotteryLocked)
                {
                    UIPetJumpLuaTools.JumptoUILottery();
                }
            }
        }

        private void _HandleOnDragEnd(DragTriggerInfo last)
        {
            if (!_positive)
            {
                return;
            }

            // A non-null trigger means the pet was dropped on a slot. That target receives
            // ExchangePet with this slot's index, and dropping a slot on itself is ignored.
            if (last != null)
            {
                var target = last.data as UIPetRightIcon;
                if (target != this)
                {
                    target.ExchangePet(_petIndex);
                }
            }
            else
            {
                // A null trigger means the pet was dropped outside any slot. Outside guide mode,
                // that requests ChangePet with id 0 for this slot.
                if (_window.GuideMode)
                {
                    return;
                }

                ChangePet(0);
            }
        }

        /// <summary>
        /// Level, VIP and pet change events all lead to the same full Refresh, whatever their
        /// arguments.
        /// </summary>
        private void _HandleOnRoleLevelChanged(PlayerInfo arg1, int arg2, int arg3)
        {
            Refresh();
        }

        private void _HandleOnRoleVipLevelChanged(PlayerInfo obj)
        {
            Refresh();
        }

        private void _HandleOnUIPetChanged()
        {
            Refresh();
        }

        public bool Valid
        {
            get { return _valid; }
        }

        public UIWidget DragWidget
        {
            get { return _widgetDrag; }
        }

        private bool _valid = false;
        private int _petIndex;
        private int _petId;
        private bool _unlock;
        private bool _active;
        private bool _positive;
        private Transform _transform;
        private UIPetsMainWindow _window;
        private UIPetsTeamBar _teamBar;

        private UITexture _textureHead;
        private UISprite _spriteCareer;
        private UISprite _spriteStar;
        private UILabel _labelLock;
        private Transform _transformTip;
        private UITextureDisplay _displayHead;
        private string _tempIconPath;
        private int _tempQuality;
        private bool _tempGray;
        private bool _lotteryLocked;
        private BoxCollider _colliderDrag;
        private BoxCollider _colliderClick2;
        private UIWidget _widgetDrag;
        private UIDragControl _dragControl;
    }
}
