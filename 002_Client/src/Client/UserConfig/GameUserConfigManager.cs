/*
 * Serves as the game-wide entry point for user settings, passing every load and save to a
 * ClientUserConfigManager built from a local Unity store and a cloud store. Plain values use the
 * key as given, while role values prefix it with the current server and role so each character
 * keeps separate settings. Tick and SaveIfChanged are forwarded unchanged, so any saving schedule
 * the implementation has is driven by the caller.
 */
using UnityEngine;
using Lua;

using Client.GameEvent;
using Client.Account;
using Client.LuaDelegate;
using Client.StageUnits;
using Client.Stages;
using Metadata;
using Unique.StageUnits;
using LuaInterface;
using Unique;


namespace Client.UserConfig
{
    [Lua.Wrappable]
    public class GameUserConfigManager
    {
        /// <summary>
        /// Created eagerly when the type initialises; as a public field it can also be reassigned
        /// from outside.
        /// </summary>
        public static GameUserConfigManager Instance = new GameUserConfigManager();

        private ClientUserConfigManager _impl;

        private GameUserConfigManager()
        {
            _impl = new ClientUserConfigManager(new Unique.UserConfig.U3DLocalUserConfigManager(), new CloudUserConfigManager());
        }

        public void Tick(float deltaTime)
        {
            _impl.Tick(deltaTime);
        }

        public void SaveIfChanged()
        {
            _impl.SaveIfChanged();
        }

        public string LoadValue(string key, string defaultValue)
        {
            return _impl.LoadValue(key, defaultValue);
        }

        public float LoadValue(string key, float defaultValue)
        {
            return _impl.LoadValue(key, defaultValue);
        }

        public int LoadValue(string key, int defaultValue)
        {
            return _impl.LoadValue(key, defaultValue);
        }

        public void SaveValue(string key, string value)
        {
            _impl.SaveValue(key, value);
        }

        public void SaveValue(string key, float value)
        {
            _impl.SaveValue(key, value);
        }

        public void SaveValue(string key, int value)
        {
            _impl.SaveValue(key, value);
        }

        public string LoadRoleValue(string key, string defaultValue)
        {
            string roleKey;
            // Without a current account and role, role loads return the given default.
            if (_TryGetRoleKey(key, out roleKey))
            {
                return _impl.LoadValue(roleKey, defaultValue);
            }
            return defaultValue;
        }

        public float LoadRoleValue(string key, float defaultValue)
        {
            string roleKey;
            if (this._TryGetRoleKey(key, out roleKey))
            {
                return this._impl.LoadValue(roleKey, defaultValue);
            }
            return defaultValue;
		}

        public int LoadRoleValue(string key, int defaultValue)
        {
            string roleKey;
            if (this._TryGetRoleKey(key, out roleKey))
            {
                return this._impl.LoadValue(roleKey, defaultValue);
            }
            return defaultValue;
        }

        public void SaveRoleValue(string key, string value)
        {
            string roleKey;
            // Without a current account and role, the role save is dropped silently.
            if (_TryGetRoleKey(key, out roleKey))
            {
                _impl.SaveValue(roleKey, value);
            }
        }

        public void SaveRoleValue(string key, float value)
        {
            string roleKey;
            if (this._TryGetRoleKey(key, out roleKey))
            {
                this._impl.SaveValue(roleKey, value);
            }
        }

        public void SaveRoleValue(string key, int value)
        {
            string roleKey;
            if (this._TryGetRoleKey(key, out roleKey))
            {
                this._impl.SaveValue(roleKey, value);
            }
        }

        bool _TryGetRoleKey(string key, out string roleKey)
        {
            Client.Account.Account account = AccountManager.Instance.CurrentAccount;
            Role role = AccountManager.Instance.CurrentRole;

            // Both account and role must be present; on failure roleKey is set to null.
            if (account == null || role == null)
            {
                roleKey = null;
                return false;
            }

            // Server 3, role 1001 and key "vol" produce "3_1001_vol".
            roleKey = string.Format("{0}_{1}_{2}", account.ServerId.ToString(), role.SelectedRoleId.ToString(), key);

            return true;
        }
    }
}
