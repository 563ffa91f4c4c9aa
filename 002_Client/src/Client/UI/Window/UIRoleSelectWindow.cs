/*
 * Role-selection window that wires together the UI nodes, the role list panel, the delete dialog
 * and the 3D preview. _inited guards initialise and dispose, and _showed guards show and hide, so
 * repeated calls do nothing. Account events for role list changes, deletions and renames funnel
 * into _Refresh. That method toggles the login button, clears the preview when no roles remain,
 * rebuilds the panel and reselects the last used role. A name containing "@@@" sends the player to
 * the rename flow, both on selection and on login.
 */
using UnityEngine;
using System.Collections.Generic;

using Client;
using LanraRel.Bean;
using Metadata;

using Unique.UIEngine;
using Client.UI.Controller;

using Client.Account;

using Unique;

namespace Client.UI.Window
{
	public class UIRoleSelectWindow : UIWindow<UIRoleSelectWindow, UIRoleSelectController>
	{
		#region Variables
		public UILoginLocaleConfig LocaleConfig;

		public readonly UIEventRegister Register;
		private UIRoleSelectPlay _uiRolePlay;

		private bool _inited;
		private bool _showed;

		// ---------------
		private UIRoleSelectPanel _roleSelectPanel;
		private UIRoleDeleteDialog _roleDeleteDialog;

		private UILabel _labelNameTitle;
		private UILabel _labelLevelTitle;

		private UIButton _buttonLogin;
		private UIButton _buttonBack;
		#endregion

		#region Functions
		public UIRoleSelectWindow()
		{
			Register = new UIEventRegister();
			_uiRolePlay = new UIRoleSelectPlay();
		}

		protected override void _InitialiseImpl()
		{
			if (_inited == true)
				return;

			_uiManifest.manifest.SetTranslateHandler();
			_uiManifest.manifest.TranslateI18N();

			// LocaleConfig has to be loaded before any panel refresh, because the panel reads
			// role_max_count from it.
			LocaleConfig = MetadataManager.Instance.GetConfig<UILoginLocaleConfig>();
			_uiRolePlay.OnLoadImpl();

			var transformLeftTop = transform.DeepFindEx("uiobj.LeftTop");
			if (transformLeftTop != null)
			{
				_labelNameTitle  = UITools.InitLabel("uiobj.labelnametitle", transformLeftTop, true, false, null);
				_labelLevelTitle = UITools.InitLabel("uiobj.labellevel", transformLeftTop, true, true, null);
			}

			var mainFrameWindow = transform.DeepFindEx("uiobj.UIMainFrameWindow");
			if (mainFrameWindow != null)
			{
				// 返回按钮
				_buttonBack = UITools.InitButton("uiobj.btnback", mainFrameWindow);
				Register.onClick(_buttonBack.transform, _OnClickBack);

                var transform_component = mainFrameWindow.DeepFindEx("uiobj.sv/uiobj.panel/uiobj.table");
			    _roleSelectPanel = new UIRoleSelectPanel(transform_component, this);
			}

			var transformRight = transform.DeepFindEx("uiobj.Right");
			if (transformRight != null)
			{
				// 开始游戏按钮
				_buttonLogin = UITools.InitButton("uiobj.buttonlogin", transformRight);
				// The login click is registered by path under the Right node. OnClickRoleLogin
				// reaches the same handler with a null sender.
				Register.onClick(transformRight, "uiobj.buttonlogin", _OnClickLogin);
			}

			var demo = transform.DeepFindEx("uiobj.modelcanvas");
			if (demo != null)
			{
				var transformsense = UITools.InitTransform("uiobj.sense.Demo", demo);
				Register.onDrag(transformsense.gameObject, _OnDragDemoPlayer);
				Register.onClick(transformsense.gameObject, _OnClickDemoPlayer);
			}

			var transformDialogComponent = transform.DeepFindEx("uiobj.UIComDialogWindow");
			if (transformDialogComponent != null)
			{
				_roleDeleteDialog = new UIRoleDeleteDialog(transformDialogComponent, this);
			}

			// All four subscriptions are removed in _DisposeImpl, which only runs its body while
			// _inited is true.
			AccountManager.Instance.OnAccountRolesChanged += _HandleOnAccountRolesChanged;
			AccountManager.Instance.OnRoleDeleted += _HandleOnRoleDeleted;
			AccountManager.Instance.OnRoleLoginSuccess += _HandleLoginSuccess;
			AccountManager.Instance.OnRoleNameChanged += _HandleOnRoleNameChanged;

			_inited = true;
		}

		protected override void _DisposeImpl()
		{
			if (_inited == false)
				return;

			AccountManager.Instance.OnAccountRolesChanged -= _HandleOnAccountRolesChanged;
			AccountManager.Instance.OnRoleDeleted -= _HandleOnRoleDeleted;
			AccountManager.Instance.OnRoleLoginSuccess -= _HandleLoginSuccess;
			AccountManager.Instance.OnRoleNameChanged -= _HandleOnRoleNameChanged;
			
			_roleDeleteDialog.OnDispose();
			_roleSelectPanel.OnDispose();

			_uiRolePlay.OnDisposeImpl();

			_inited = false;
		}

		#region Show/Hide
		protected override void _OnShowImpl()
		{
			if (_showed == true)
				return;

			// Order on show: the preview is placed, the panel sets its hint and the dialog is
			// shown. Then _Refresh fills the list and selects a role, which updates the labels and
			// the preview.
			_uiRolePlay.OnShowImpl();
			_roleSelectPanel.OnShow();
			_roleDeleteDialog.OnShow();
			_Refresh();

			AutoTest.Instance.TargetStable();

			_showed = true;

		    SystemApi sysApi = new SystemApi();
		    sysApi.LoginAfterAdsWall();
		}

		protected override void _OnHideImpl()
		{
			if (_showed == false)
				return;

			_roleSelectPanel.OnHide();
			_roleDeleteDialog.OnHide();

			_uiRolePlay.OnHideImpl();

			_showed = false;
		}
		#endregion
		public void Tick(float deltaTime)
		{
			_roleDeleteDialog.Tick(deltaTime);
		}

		#region Actions
		public void OnSelectRole(int index, RoleShowInfo roleShowInfo)
		{
			// The labels come from the list entry. The 3D model is refreshed only when
			// PlayerInfoManager already holds data for this rid.
			_labelLevelTitle.SetTextEx(GetRoleLevelText(roleShowInfo.level));
			_labelNameTitle.SetTextEx(roleShowInfo.name);

			var rid = roleShowInfo.rid;
			AccountManager.Instance.CurrentRole.OnSelectRole(rid);

			var playInfo = PlayerInfoManager.Instance.GetPlayerInfo(rid);
			if (playInfo != null)
			{
				_RefreshCurrentRoleAppearance(roleShowInfo);
				_uiRolePlay.OnSelectPlayer();
			}

			// A name containing "@@@" opens the rename flow for this role as soon as it is
			// selected.
			if (roleShowInfo.name.Contains("@@@"))
			{
				_OnNameInvalid(rid);
			}
		}

		public void OnCreateRole()
		{
			Visible = false;
			Game.Instance.SwitchToRoleCreate();
		}

		public void OnDeleteRoleComfirm(long roleid)
		{
			AccountManager.Instance.CurrentRole.AskDeleteRole(roleid);
		}

		public void OnOpenDeleteDialog(RoleShowInfo roleShowInfo)
		{
			_roleDeleteDialog.RefreshDeleteDialog(roleShowInfo);
		}

		public void OnClickRoleLogin()
		{
			_OnClickLogin(null);
		}

	    public string GetRoleCareerText(CareerType career)
	    {
            if(LocaleConfig != null)
            {
                switch(career)
                {
                    case CareerType.Emberblade:
                        return LocaleConfig.emberblade_career_text;
                    case CareerType.Kitsune:
                        return LocaleConfig.kitsune_career_text;
                    case CareerType.Engineer:
                        return LocaleConfig.engineer_career_text;
                    case CareerType.Doll:
                        return LocaleConfig.doll_career_text;
                    default:
                        break;
                }
            }
	        // An unknown career, or a missing LocaleConfig, gives an empty string.
	        return string.Empty;
		}

	    public string GetRoleLevelText(int level)
		{
			// Plain concatenation: a level_label_text of "Lv." and level 12 give "Lv.12".
			return LocaleConfig.level_label_text + level.ToString();
        }
		#endregion

		#region Other Handle
		private void _Refresh()
		{
			var roleShowInfoDic = AccountManager.Instance.CurrentRole.RoleShowInfoDic;
			var count = roleShowInfoDic.Count;

			// Login is enabled only when the account has at least one role. With none, the title
			// labels are blanked and the preview player is cleared.
			_buttonLogin.SetButtonEnabledEx(count > 0);
		    if (count == 0)
            {
                _labelLevelTitle.SetTextEx(string.Empty);
                _labelNameTitle.SetTextEx(string.Empty);
                _uiRolePlay.ClearPlayer();
            }

			// Refresh must run before InitSelect, so the last used role is looked up in the
			// rebuilt, sorted list.
			_roleSelectPanel.Refresh();
            _roleSelectPanel.InitSelect();
        }

		private void _RefreshCurrentRoleAppearance(RoleShowInfo roleShowInfo)
		{
			_uiRolePlay.SetPlayerInfo(roleShowInfo.rid);
		}

		private void _OnClickLogin(GameObject go)
		{
			var role = AccountManager.Instance.CurrentRole;
			if (role != null)
			{
				var roleShowInfo = role.SelectedRoleShowInfo;
				// Login is refused for a selected role whose name contains "@@@", and the rename
				// flow opens instead.
				if (roleShowInfo != null && roleShowInfo.name.Contains("@@@"))
				{
					_OnNameInvalid(role.SelectedRoleId);
					return;
				}
			}
			AccountManager.Instance.CurrentRole.AskRoleLogin();
		}

		private void _OnClickBack(GameObject go)
		{
			Game.Instance.SwitchToAccountLogin();
		}

		private void _OnClickDemoPlayer(GameObject go)
		{
		}

		private void _OnDragDemoPlayer(GameObject go, Vector2 delta)
		{
			_uiRolePlay.OnDragPlayer(delta);
		}

		private void _OnNameInvalid(long roleId)
		{
            UIRoleSelectLuaHelper.JumptoUIRoleChangeName(roleId);
		}
		#endregion

		#region Handle
		private void _HandleOnAccountRolesChanged(Dictionary<long, RoleShowInfo> roles)
		{
			_Refresh();
		}

		private void _HandleOnRoleDeleted(bool success, int errorcode)
		{
			if (success == false)
			{
				// Error code -10023 gets a message box with delete_failure_text2, and any other
				// failure gets a brief hint. The list is refreshed only after a successful delete.
				if(errorcode == -10023)
				{
					MessageBox.Show("输入码错误", LocaleConfig.delete_failure_text2, LocaleConfig.enter_text);
				}
				else
				{
					MessageHint.Show(LocaleConfig.delete_failure_text);
				}
				return;
			}
			_Refresh();
			MessageHint.Show(LocaleConfig.delete_success_text);
		}

		private void _HandleLoginSuccess()
		{
		}

		private void _HandleOnRoleNameChanged(long roleId, string name)
		{
			_Refresh();
		}

		private void _HandleOnPlayerInfoAdded(PlayerInfoManager arg1, PlayerInfo arg2)
		{
			_Refresh();
		}
		#endregion
		#endregion
	}
}
