/*
 * One slot in the role-select list. Each Refresh binds it to an index and asks its panel for the
 * role at that index. The slot then shows that role (name, level, head icon, select and delete
 * buttons), shows a create-role button, or hides itself. Clicks call back into the panel to select
 * the index, or into the window to open the delete dialog or start role creation. If any widget is
 * missing at construction, the slot logs an error, hides itself and stays invalid, so Refresh does
 * nothing.
 */
using Client.Account;
using LanraRel.Bean;
using Metadata;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIRoleSelectDisplay : ITransformOwner<UIRoleSelectDisplay>
    {
        /// <summary>
        /// Set on each Refresh, and used by the click handlers and by OnChosen to identify this
        /// slot.
        /// </summary>
        int _index;
        /// <summary>
        /// True only when all eight widgets were found; it guards Refresh.
        /// </summary>
        bool _valid;

        UnityEngine.Transform _transform;
        UIRoleSelectWindow _window;

        UIRoleSelectPanel _panel;

        /// <summary>
        /// The role shown in this slot, or null in create mode; the delete click passes it to the
        /// window.
        /// </summary>
        RoleShowInfo _roleInfo;

        private UILabel _labelName;
        private UILabel _labelLevel;

        private UILabel _labelCreate;
        private UIButton _buttonSelect;
        private UIButton _buttonCreate;
        private UIButton _buttonDelete;
        private UISprite _spriteChosen;

        private UISpriteDisplay _itemSpriteDisplay;

        /// <summary>
        /// Names of the child objects that the constructor looks up under this slot's transform.
        /// </summary>
        private static readonly string _labelNameName = "name";
        private static readonly string _labelLevelName = "lv";
        private static readonly string _labelCreateName = "Label_CreateRole1";
        private static readonly string _buttonHeadName = "Btn_Head";
        private static readonly string _buttonCreateName = "imBtn_CreateRole1";
        private static readonly string _buttonDeleteName = "Button_Delete";
        private static readonly string _spriteHeadName = "imStuff_Head";
        private static readonly string _spriteChosenName = "imSpriteChosen";

        public UIRoleSelectDisplay(UnityEngine.Transform transform, UIRoleSelectWindow window, UIRoleSelectPanel panel)
        {
            _transform = transform;
            _window = window;
            _panel = panel;

            _labelName = UITools.InitLabel(_labelNameName, transform);
            _labelLevel = UITools.InitLabel(_labelLevelName, transform, true, true);

            _labelCreate = UITools.InitLabel(_labelCreateName, transform);
            _buttonSelect = UITools.InitButton(_buttonHeadName, transform);
            _buttonCreate = UITools.InitButton(_buttonCreateName, transform);
            _buttonDelete = UITools.InitButton(_buttonDeleteName, transform);
            _spriteChosen = UITools.InitSprite(_spriteChosenName, transform);

            UISprite nSprite = UITools.InitSprite(_spriteHeadName, transform);
            if (nSprite != null)
            {
                _itemSpriteDisplay = new UISpriteDisplay(nSprite);
            }

            // All eight widgets are required; if any is missing, no click handlers are registered.
            if (_labelName == null || _labelLevel == null || _labelCreate == null || _buttonSelect == null
                || _buttonCreate == null || _buttonDelete == null || _itemSpriteDisplay == null || _spriteChosen == null)
            {
                Console.Error.WriteLine("Display Initialise Failed");

                _transform.SetActiveEx(false);
                _valid = false;

                return;
            }

            _valid = true;

            _window.Register.onClick(_buttonDelete.transform, _OnClickDeleteRole);
            _window.Register.onClick(_buttonSelect.transform, _OnClickSelectRole);
            _window.Register.onClick(_buttonCreate.transform, _OnClickCreateRole);

            // The create label text comes from the window's locale config and is left unchanged if
            // the config is null.
            var config = _window.LocaleConfig;
            if (config != null)
            {
                _labelCreate.SetTextEx(config.createrole_button_text.ToString());
            }
        }

        public void OnDispose()
        {
            _roleInfo = null;
        }

        public void OnShow()
        {
        }

        public void OnHide()
        {
        }

        public void Refresh(int index)
        {
            if (!_valid)
                return;

            _index = index;

            RoleShowInfo roleInfo = _panel.GetRoleShowInfo(_index);
            bool showCreate = _panel.IsShowCreateButton(_index);

            // A role at the index takes precedence over the create button; when neither applies,
            // the slot is hidden.
            if (roleInfo != null)
            {
                _SetModeHasRoleInfo(roleInfo);
                _transform.SetActiveEx(true);
            }
            else if (showCreate)
            {
                _SetModeCreate();
                _transform.SetActiveEx(true);
            }
            else
            {
                _transform.SetActiveEx(false);
            }
        }

        public UnityEngine.Transform GetTransform()
        {
            return _transform;
        }

        public void OnChosen(int index)
        {
            // The highlight shows only on the slot whose index equals the chosen index, so one
            // call per slot keeps at most one highlighted.
            _spriteChosen.SetEnabledEx(_index == index);
        }

        public void OnClickSelectRole()
        {
            // Lets code select this slot without a click object and runs the same path as a tap on
            // the head button.
            _OnClickSelectRole(null);
        }
        
        private void _OnClickSelectRole(UnityEngine.GameObject go)
        {
            _panel._OnSelect(_index);
        }
        
        private void _OnClickDeleteRole(UnityEngine.GameObject go)
        {
            // The slot is selected before the dialog opens, so the list highlight matches the role
            // being deleted.
            _panel._OnSelect(_index);
            _window.OnOpenDeleteDialog(_roleInfo);
        }

        private void _OnClickCreateRole(UnityEngine.GameObject go)
        {
            _window.OnCreateRole();
        }

        private void _SetModeHasRoleInfo(RoleShowInfo roleinfo)
        {
            _roleInfo = roleinfo;

            _buttonSelect.gameObject.SetActive(true);
            _buttonDelete.gameObject.SetActive(true);

            _buttonCreate.gameObject.SetActive(false);

            // The name, level and icon are filled only for a role id above zero; otherwise the
            // previous text and icon stay.
            if (roleinfo.rid > 0)
            {
                _labelName.SetTextEx(_roleInfo.name);
                _labelLevel.SetTextEx(_window.GetRoleLevelText(_roleInfo.level));

                CreateRoleConfig configRole = MetadataManager.Instance.GetConfig<CreateRoleConfig>();
                if (configRole != null)
                {
                    string atlas, frame;
                    configRole.GetRoleIcon(out atlas, out frame, (CareerType)_roleInfo.career, (GenderType)_roleInfo.gender, _roleInfo.look);
                    if (_itemSpriteDisplay != null)
                    {
                        _itemSpriteDisplay.LoadEx(atlas, frame);
                    }
                }
            }
        }

        private void _SetModeCreate()
        {
            _roleInfo = null;

            _buttonSelect.gameObject.SetActive(false);
            _buttonDelete.gameObject.SetActive(false);

            _buttonCreate.gameObject.SetActive(true);

            // Only the labels are cleared; the head icon keeps whatever it last loaded.
            _labelName.SetTextEx(string.Empty);
            _labelLevel.SetTextEx(string.Empty);
        }
    }

}
