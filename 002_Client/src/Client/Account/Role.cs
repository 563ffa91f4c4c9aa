/*
 * Keeps the client's list of an account's characters, keyed by role id, and drives character
 * creation, selection, login, logout and deletion. Each Ask method sends a request through
 * Game.Instance.NetSend, and the matching On method is called with the server's reply, updates
 * local state, then fires the AccountManager callback if one is set. The career, gender and look
 * picked for a new character are held until AskCreateRole sends them. The selected and
 * pending-delete role ids use -1 for none, and Clear wipes this state and resets several other
 * per-role managers.
 */
using System;
using System.Collections.Generic;
using Client.Stock;
using Client.Chat;
using Client.Achievement;
using Client.UI.Controller;

namespace Client.Account
{
    [Lua.Wrappable]
    public class Role
    {
        /// <summary>
        /// Starts with no role selected; -1 is the 'none' value, and the login, logout and delete
        /// requests act only on ids of 0 or more.
        /// </summary>
        public Role()
        {
            _wantCareer = CareerType.Warrior;
            _wantGender = GenderType.Male;
            _wantLook = 1;
            _selectedRoleId = -1;
            _roleShowInfoDic = new Dictionary<long, LanraRel.Bean.RoleShowInfo>();
        }

        //Anounce Interface
        public void AnounceRoleInfosChanged()
        {
            if (AccountManager.Instance.OnAccountRolesChanged != null)
            {
                AccountManager.Instance.OnAccountRolesChanged(_roleShowInfoDic);
            }
        }

        //Interfaces
        public LanraRel.Bean.RoleShowInfo GetRoleInfo(long roleId)
        {
            if (_roleShowInfoDic.ContainsKey(roleId))
            {
                return _roleShowInfoDic[roleId];
            }
            LanraRel.Bean.RoleShowInfo newRoleInfo = LanraRel.Bean.RoleShowInfo.create();
            newRoleInfo.name = string.Empty;
            return newRoleInfo;
        }

        /// <summary>
        /// Keeps the first entry for an id; a second add for the same id is only logged, and the
        /// existing info stays in place.
        /// </summary>
        public void AddRoleInfo(long roleId, LanraRel.Bean.RoleShowInfo roleInfo)
        {
            if (!_roleShowInfoDic.ContainsKey(roleId))
            {
                _roleShowInfoDic.Add(roleId, roleInfo);
            }
            else
            {
                Console.Error.WriteLine("AddRoleInfo with Exist RoleID:" + roleId);
            }
        }

        /// <summary>
        /// Only replaces entries that already exist; an unknown id is ignored without a log, so new
        /// roles must go through AddRoleInfo.
        /// </summary>
        public void SetRoleInfo(long roleId, LanraRel.Bean.RoleShowInfo roleInfo)
        {
            if (_roleShowInfoDic.ContainsKey(roleId))
            {
                _roleShowInfoDic[roleId] = roleInfo;
            }
        }

        /// <summary>
        /// Edits the stored RoleShowInfo in place and reports whether the id was known; nothing is
        /// sent to the server and no change callback fires here.
        /// </summary>
        public bool ChangeRoleName(long roleId,string name)
        {
            if (_roleShowInfoDic.ContainsKey(roleId))
            {
                _roleShowInfoDic[roleId].name = name;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends a login for the selected role with the second argument false; does nothing if no
        /// role is selected or a login has already succeeded.
        /// </summary>
        public void AskRoleLogin()
        {
            if (SelectedRoleId >= 0 && !IsLogin)
            {
                Game.Instance.NetSend.Send_RoleLogin(SelectedRoleId,false);
            }
        }

        /// <summary>
        /// Same request with the second argument true; if no role is selected or the role is
        /// already logged in, it logs and sends the player back to the account login screen.
        /// </summary>
        public void ReAskRoleLogin()
        {
            if (SelectedRoleId >= 0 && !IsLogin)
            {
                Game.Instance.NetSend.Send_RoleLogin(SelectedRoleId, true);
            }
            else
            {
                Console.Error.WriteLine("This Account {0} is not ready to Login.", SelectedRoleId);
                Game.Instance.SwitchToAccountLogin();
            }
        }

        /// <summary>
        /// Called on a successful role login. Returns false for a normal login and true when the
        /// network state is Reconnected, in which case the host player and the saved last role are
        /// left as they are and only the re-login callback runs.
        /// </summary>
        public bool OnRoleLogin()
        {
            IsLogin = true;

            //是否为断线重连
            if (GameLanraRelManager.Instance.GetNetStateType() != LanraRel.NetStateType.Reconnected)
            {
                // The lookup under the selected role must yield a HostPlayerInfo, since its RoleID
                // is read further down.
                HostPlayerInfo hostPlayerinfo = PlayerInfoManager.Instance.GetPlayerInfo(SelectedRoleId) as HostPlayerInfo;
                PlayerInfoManager.Instance.SetHostPlayerInfo(hostPlayerinfo);

                if (AccountManager.Instance.OnRoleLoginSuccess != null)
                {
                    AccountManager.Instance.OnRoleLoginSuccess();
                }

                long roleID = hostPlayerinfo.RoleID;

                // Stores the role id as text under the LastUsedRole user config entry.
                Client.UserConfig.GameUserConfigManager.Instance.SaveValue(Client.UserConfig.UserConfigs.LastUsedRole, roleID.ToString());

                return false;
            }
            else
            {
                AccountManager.Instance.TriggerOnRoleReLoginSuccess();

                return true;
            }
        }

        /// <summary>
        /// Runs the system-level role switch first, then asks the server to log the selected role
        /// out; local state is cleared later, when OnRoleLogout runs.
        /// </summary>
        public void AskSwitchRole()
        {
            SystemApi systemapi = new SystemApi();
            systemapi.SwitchRole();
            if (SelectedRoleId >= 0)
            {
                Game.Instance.NetSend.Send_RoleLogout(SelectedRoleId);
            }
        }

        public void AskRoleLogout()
        {
            // Differs from AskSwitchRole by setting the auto-login flag and calling Logout instead
            // of SwitchRole.
            UIUserLoginController.isAutoLogin = true;
            SystemApi systemapi = new SystemApi();
            systemapi.Logout();
            if (SelectedRoleId >= 0)
            {
                Game.Instance.NetSend.Send_RoleLogout(SelectedRoleId);
            }
        }

        /// <summary>
        /// Clears all per-role state before notifying listeners, so handlers see an empty role list
        /// and no selection.
        /// </summary>
        public void OnRoleLogout()
        {
            Clear();
            if (AccountManager.Instance.OnRoleLogoutSuccess != null)
            {
                AccountManager.Instance.OnRoleLogoutSuccess();
            }
        }

        public void AskGetRandomName()
        {
            // The request carries the picked gender and career as ints; the reply arrives through
            // OnGetRandomName.
            Game.Instance.NetSend.Send_GetRandomName((int)_wantGender,(int)_wantCareer);
        }

        public void OnGetRandomName(string name)
        {
            if (AccountManager.Instance.OnRandomNameReplied != null)
            {
                AccountManager.Instance.OnRandomNameReplied(name);
            }
        }

        /// <summary>
        /// Null or empty names are dropped without sending; otherwise the career, gender and look
        /// set through the OnPick methods go with the name.
        /// </summary>
        public void AskCreateRole(string wantName)
        {
            if (string.IsNullOrEmpty(wantName))
            {
                return;
            }
            LanraRel.Bean.CreateRoleInfo createRoleInfo = LanraRel.Bean.CreateRoleInfo.create();
            createRoleInfo.rolename = wantName;
            createRoleInfo.roleGender = (int)_wantGender;
            createRoleInfo.roleCarrer = (int)_wantCareer;
            createRoleInfo.look = _wantLook;
            Game.Instance.NetSend.Send_CreateRole(createRoleInfo);
        }

        /// <summary>
        /// Builds the local show info from the server's RoleInfo and adds it; if the id is already
        /// known, AddRoleInfo logs and keeps the old entry, but OnRoleCreated still fires.
        /// </summary>
        public void OnCreateRole(long roleid, LanraRel.Bean.RoleInfo roleinfo)
        {
            LanraRel.Bean.RoleShowInfo roleShowInfo = LanraRel.Bean.RoleShowInfo.create();
            roleShowInfo.name = roleinfo.rolename;
            roleShowInfo.gender = roleinfo.roleGender;
            roleShowInfo.career = roleinfo.roleCarrer;
            roleShowInfo.look = roleinfo.look;
            AddRoleInfo(roleid, roleShowInfo);
            if (AccountManager.Instance.OnRoleCreated != null)
            {
                AccountManager.Instance.OnRoleCreated(roleid);
            }
        }

        public void OnCreateRoleFailure(CreateRoleServerReply reply)
        {
            if (AccountManager.Instance.OnRoleCreatedFailure != null)
            {
                AccountManager.Instance.OnRoleCreatedFailure(reply);
            }
        }

        /// <summary>
        /// Only one pending delete is remembered: a second request before the reply overwrites
        /// _deletingRoleId, and the reply is then applied to the later id.
        /// </summary>
        public void AskDeleteRole()
        {
            if(SelectedRoleId >= 0)
            {
                _deletingRoleId = SelectedRoleId;
                Game.Instance.NetSend.Send_DeleteRole(SelectedRoleId);
            }
        }

        public void AskDeleteRole(long roleid)
        {
            if (roleid >= 0)
            {
                _deletingRoleId = roleid;
                Game.Instance.NetSend.Send_DeleteRole(roleid);
            }
        }

        /// <summary>
        /// A ret of zero or below is reported as failure and 1 as success; any other positive value
        /// changes nothing and fires no callback.
        /// </summary>
        public void OnDeleteRole(LanraRel.Bean.DeleteRoleRe arg)
        {
            if (arg.ret <= 0)
            {
                if (AccountManager.Instance.OnRoleDeleted != null)
                {
                    AccountManager.Instance.OnRoleDeleted(false,arg.ret);
                }
            }
            else if(arg.ret == 1)
            {
                // Removes the character most recently asked to be deleted; the selection is only
                // cleared when that character was the selected one.
                PlayerInfoManager.Instance.RemovePlayerInfo(_deletingRoleId);

                _roleShowInfoDic.Remove(_deletingRoleId);
                if (_deletingRoleId == _selectedRoleId)
                    _selectedRoleId = -1;
                _deletingRoleId = -1;

                // Drops the logged-in state so that AskRoleLogin will send a login again.
                IsLogin = false; // 切换角色登录

                if (AccountManager.Instance.OnRoleDeleted != null)
                {
                    AccountManager.Instance.OnRoleDeleted(true, arg.ret);
                }
            }
        }

        /// <summary>
        /// The selection only changes for ids whose stored name is non-empty; an unknown id is
        /// logged and the previous selection stays.
        /// </summary>
        public void OnSelectRole(long roleId)
        {
            LanraRel.Bean.RoleShowInfo showInfo = GetRoleInfo(roleId);
            if (!string.IsNullOrEmpty(showInfo.name))
            {
                _selectedRoleId = roleId;
            }
            else
            {
                Console.Error.WriteLine("OnSelectRole with Invalid RoleID:" + roleId);
            }
        }

        /// <summary>
        /// Resets selection and login state, empties the role list and clears the player, bag,
        /// chat, role-time and the Lua-side arena, equip piece, god stone, guild and spell
        /// managers.
        /// </summary>
        public void Clear()
        {
            _selectedRoleId = -1;
            IsLogin = false;
            if (_roleShowInfoDic != null)
                _roleShowInfoDic.Clear();
            PlayerInfoManager.Instance.Clear();
            BagManager.Instance.ClearAll();
            Client.LuaDelegate.ArenaManager.Clear();
            Client.LuaDelegate.EquipPieceBag.Clear();
            ChatManager.Instance.ClearAll();
            Client.LuaDelegate.GodStoneManager.Clear();
            Client.LuaDelegate.GuildManager.Clear();
            GameTimeManager.Instance.ClearRoleTime();
            Client.LuaDelegate.SpellManager.Clear();
        }

        public void OnPickCareer(CareerType career)
        {
            _wantCareer = career;
        }

        public void OnPickGender(GenderType gender)
        {
            _wantGender = gender;
        }

        public void OnPickLook(int index)
        {
            _wantLook = index;
        }

        public CareerType WantCareer
        { get { return _wantCareer; } }

        public GenderType WantGender
        { get { return _wantGender; } }

        public int WantLook
        { get { return _wantLook; } }

        public long SelectedRoleId
        { get { return _selectedRoleId; } }

        /// <summary>
        /// Unlike GetRoleInfo, returns null when no role is selected or the selected id has no
        /// entry.
        /// </summary>
        public LanraRel.Bean.RoleShowInfo SelectedRoleShowInfo
        {
            get 
            {
                if (_roleShowInfoDic.ContainsKey(_selectedRoleId))
                {
                    return _roleShowInfoDic[_selectedRoleId];
                }
                return null;
            }
        }

        public Dictionary<long, LanraRel.Bean.RoleShowInfo> RoleShowInfoDic
        { get { return _roleShowInfoDic; } }

        public bool IsLogin
        { get; private set; }

        CareerType _wantCareer;

        GenderType _wantGender;

        int _wantLook;

        long _selectedRoleId;

        /// <summary>
        /// Id sent by the most recent delete request and read by OnDeleteRole; -1 when none is
        /// pending.
        /// </summary>
        long _deletingRoleId = -1;

        private readonly Dictionary<long, LanraRel.Bean.RoleShowInfo> _roleShowInfoDic;
    }
}
