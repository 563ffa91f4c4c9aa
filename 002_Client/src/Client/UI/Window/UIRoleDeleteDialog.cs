/*
 * Confirmation dialog for deleting a role from the role-select window. RefreshDeleteDialog fills
 * the name, career, level and head icon from a RoleShowInfo, empties the input, stores the role id
 * and opens the dialog. While the dialog is open, Tick enables the confirm button only when the
 * input matches one of three spellings. Confirm closes the dialog and passes the stored id to the
 * window, while cancel closes it and clears the id.
 */
using LanraRel.Bean;
using Metadata;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIRoleDeleteDialog
    {
        UIRoleSelectWindow _window;

        UnityEngine.Transform _transform;
        UISpriteDisplay _deleteHeadDisplay;
        private UILabel _labelName;//name
        private UILabel _labelCareer;//profession
        private UILabel _labelLevel;//lv
        UIInput _inputDelete;
        UIButton _buttonDeleteConfirm;
        UIButton _buttonDeleteCancel;

        /// <summary>
        /// Holds -1 when no delete is pending. RefreshDeleteDialog sets it and cancel resets it,
        /// but confirm leaves it as it is.
        /// </summary>
        long _deleteRoleId;

        /// <summary>
        /// Tracks whether the dialog is active, so Tick does no work while the dialog is closed.
        /// </summary>
        bool _openOrClose;

        public UIRoleDeleteDialog(UnityEngine.Transform transform, UIRoleSelectWindow window)
        {
            _deleteRoleId = -1;

            _transform = transform;
            _window = window;

            // With a null transform no widgets are looked up, and _SetDeleteDialogEnable never
            // opens the dialog.
            if (_transform != null)
            {
                _buttonDeleteCancel = UITools.InitButton("imBtn_DeleteCancel", _transform);
                _buttonDeleteConfirm = UITools.InitButton("imBtn_DeleteConfirm", _transform);
                UISprite nSprite = UITools.InitSprite("imStuff_Head", _transform);
                if (nSprite != null)
                {
                    _deleteHeadDisplay = new UISpriteDisplay(nSprite);
                }
                _labelName = UITools.InitLabel("name", _transform);
                _labelCareer = UITools.InitLabel("profession", _transform);
                _labelLevel = UITools.InitLabel("lv", _transform, true, true);
                _inputDelete = UITools.InitInput("imFrame_Role_Delete", _transform);


                // Click handlers are registered through the window only when both buttons were
                // found.
                if (_buttonDeleteCancel != null && _buttonDeleteConfirm != null)
                {
                    _window.Register.onClick(_buttonDeleteCancel.gameObject, this._OnClickDeleteCancer);
                    _window.Register.onClick(_buttonDeleteConfirm.gameObject, this._OnClickDeleteComfirm);
                }
            }
        }

         public void OnShow()
        {
        }

        public void OnHide()
        {
        }

        public void OnDispose()
        {
        }

        public void Tick(float deltaTime)
        {
            if (_openOrClose)
            {
                UILabel label = _buttonDeleteConfirm.GetComponentInChildren<UILabel>();
                // The check is an exact string compare: "Delete", "DELETE" and "delete" enable
                // confirm, while "dElete" or "delete " keep it disabled.
                if (_inputDelete.value == "Delete" || _inputDelete.value == "DELETE" || _inputDelete.value == "delete")
                {
                    _buttonDeleteConfirm.isEnabled = true;
                    // The label colour follows the button's own default or disabled colour,
                    // matching its enabled state.
                    label.SetColorEx(_buttonDeleteConfirm.defaultColor);
                }
                else
                {
                    _buttonDeleteConfirm.isEnabled = false;
                    label.SetColorEx(_buttonDeleteConfirm.disabledColor);
                }
            }
        }

        public void RefreshDeleteDialog(RoleShowInfo roleInfo)
        {
            if (roleInfo == null)
            {
                return;
            }

            // If any label is missing, the role id and fields keep their earlier values, but the
            // dialog still opens below.
            if (_labelName != null && _labelCareer != null && _labelLevel != null)
            {
                _deleteRoleId = roleInfo.rid;

                _labelName.SetTextEx(roleInfo.name);
                _labelCareer.SetTextEx(_window.GetRoleCareerText((CareerType)roleInfo.career));
                _labelLevel.SetTextEx(_window.GetRoleLevelText(roleInfo.level));

                // Emptying the input means the next Tick shows confirm as disabled.
                _inputDelete.value = string.Empty;

                if (_deleteHeadDisplay != null)
                {
                    CreateRoleConfig configRole = MetadataManager.Instance.GetConfig<CreateRoleConfig>();

                    if (configRole != null)
                    {
                        string atlas, frame;
                        // The atlas and frame come from the role config, keyed by career, gender
                        // and look.
                        configRole.GetRoleIcon(out atlas, out frame, (CareerType)roleInfo.career, (GenderType)roleInfo.gender, roleInfo.look);
                        _deleteHeadDisplay.LoadEx(atlas, frame);
                    }
                }
            }

            _SetDeleteDialogEnable(true);
        }

        private void _OnClickDeleteCancer(UnityEngine.GameObject go)
        {
            _SetDeleteDialogEnable(false);
            _deleteRoleId = -1;
        }

        private void _OnClickDeleteComfirm(UnityEngine.GameObject go)
        {
            // The dialog is closed before the id is passed on, and the id is not reset here.
            _SetDeleteDialogEnable(false);

            _window.OnDeleteRoleComfirm(_deleteRoleId);
        }

        private void _SetDeleteDialogEnable(bool openClose)
        {
            if (_transform != null)
            {
                _transform.gameObject.SetActive(openClose);

                _openOrClose = openClose;

            }
        }

    }
}
