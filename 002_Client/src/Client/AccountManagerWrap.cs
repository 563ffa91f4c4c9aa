/*
 * Exposes AccountManager to Lua as the library "AccountManager": Register binds each name in
 * _methods to a static callback with the LuaCSFunction signature. Each callback reads its
 * arguments from the Lua stack, calls AccountManager.Instance, pushes any results and returns how
 * many it pushed. Getters fall back to an empty string or 0 when there is no account or no
 * selected role info. Each Add_ function wraps a Lua function in a delegate, subscribes it and
 * pushes it back, so Lua can later hand that same object to the matching Remove_ function.
 */
using System;
using System.Text;
using Client.Account;
using Unique;

namespace Client
{
    public static class AccountManagerWrap
    {
        /// <summary>
        /// The strings are the names Lua scripts call, spelling included, so renaming an entry
        /// changes the script API even if the C# method keeps its name.
        /// </summary>
        private static Lua.LuaMethod[] _methods = new Lua.LuaMethod[]
        {
            new Lua.LuaMethod("Add_OnRoleLogoutSuccess", Add_OnRoleLogoutSuccess),
            new Lua.LuaMethod("Remove_OnRoleLogoutSuccess", Remove_OnRoleLogoutSuccess),
            new Lua.LuaMethod("Add_OnRoleReLoginSuccess", Add_OnRoleReLoginSuccess),
            new Lua.LuaMethod("Remove_OnRoleReLoginSuccess", Remove_OnRoleReLoginSuccess),
            new Lua.LuaMethod("GetCurrentRoleCreateMS", GetCurrentRoleCreateMS),
            new Lua.LuaMethod("GetCurrentSeverName", GetCurrentSeverName),
            new Lua.LuaMethod("GetCurrentSeverLevel", GetCurrentSeverLevel),
            new Lua.LuaMethod("GetCurrentRankSeverLevel", GetCurrentRankSeverLevel),
            new Lua.LuaMethod("GetCurrentUserName", GetCurrentUserName),
            new Lua.LuaMethod("GetCurrentRoleName", GetCurrentRoleName),
            new Lua.LuaMethod("GetCurrentRoleId", GetCurrentRoleId),
            new Lua.LuaMethod("GetCurrentRole", GetCurrentRole),
            new Lua.LuaMethod("AskRoleLogout", AskRoleLogout),
            new Lua.LuaMethod("GetCurrentServerId", GetCurrentServerId),
            new Lua.LuaMethod("ChangeRoleName", ChangeRoleName),
            new Lua.LuaMethod("GetSdkName", GetSdkName),
            new Lua.LuaMethod("GetElevate", GetElevate)

        };

        public static void Register(IntPtr L)
        {
            Lua.LuaManager.RegisterLib(L, "AccountManager", _methods);
        }

        /// <summary>
        /// The attribute marks the method for calls from native Lua code, which ahead-of-time
        /// compiled platforms need for reverse P/Invoke.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ChangeRoleName(IntPtr L)
        {
            // lua_gettop returns the argument count. With exactly two arguments the Lua number is
            // cast to long, so 1234.0 becomes 1234 and a fraction is truncated. Any other count
            // raises a Lua error whose message ends with the count.
            int argc = LuaInterface.LuaDLL.lua_gettop(L);
            if (argc == 2)
            {
                long arg1 = (long)Lua.LuaManager.GetNumber(L, 1);
                string arg2 = Lua.LuaManager.GetString(L, 2);
                AccountManager.Instance.ChangeRoleName(arg1, arg2);
                return 0;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: AccountManager.ChangeRoleName" + argc);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add_OnRoleLogoutSuccess(IntPtr L)
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(L);
            if (argc == 1)
            {
                var arg1 = Lua.LuaManager.GetFunction(L, 1);
                // A nil argument gives a null act; adding null to the delegate changes nothing,
                // and null is pushed back.
                Action act = arg1 == null ? null : new Action(()=>arg1.CallAction());
                AccountManager.Instance.OnRoleLogoutSuccess += act;
                // A new lambda is made on every call, so adding the same Lua function twice makes
                // two subscriptions, each removable only by its own pushed delegate.
                Lua.LuaManager.Push(L, act);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: AccountManager.OnRoleLogoutSuccess" + argc);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Remove_OnRoleLogoutSuccess(IntPtr L)
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(L);
            if (argc == 1)
            {
                // Expects the delegate pushed by Add_OnRoleLogoutSuccess; the Lua function itself
                // would not match any subscriber.
                var act = (Action)Lua.LuaManager.GetNetObject(L, 1);
                AccountManager.Instance.OnRoleLogoutSuccess -= act;
                return 0;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: AccountManager.Remove_OnRoleLogoutSuccess" + argc);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add_OnRoleReLoginSuccess(IntPtr L)
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(L);
            if (argc == 1)
            {
                var arg1 = Lua.LuaManager.GetFunction(L, 1);
                // The manager instance raising the event reaches the Lua function as its single
                // argument.
                EventType<AccountManager> act = arg1 == null ? null : new EventType<AccountManager>((p0) => arg1.CallAction(p0));
                // This goes through the custom add accessor, so the delegate is wrapped by
                // CreateHandlerEx rather than stored directly.
                AccountManager.Instance.OnRoleReLoginSuccess += act;
                Lua.LuaManager.Push(L, act);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: AccountManager.OnRoleReLoginSuccess" + argc);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Remove_OnRoleReLoginSuccess(IntPtr L)
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(L);
            if (argc == 1)
            {
                // Removal goes through the remove accessor, which looks the handler up with
                // DestroyHandlerEx.
                var act = (EventType<AccountManager>)Lua.LuaManager.GetNetObject(L, 1);
                AccountManager.Instance.OnRoleReLoginSuccess -= act;
                return 0;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: AccountManager.Remove_OnRoleLogoutSuccess" + argc);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCurrentRoleCreateMS(IntPtr L)
        {
            int argc = LuaInterface.LuaDLL.lua_gettop(L);
            if (argc == 0)
            {
                // 0 is pushed when there is no role or no selected role info.
                var info = _GetCurrentRoleShowInfo();
                long ms = 0;
                if (info != null)
                {
                    ms = info.createMS;
                }

                Lua.LuaManager.Push(L, ms);
                return 1;
            }

            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: AccountManager.GetCurrentRoleCreateMS" + argc);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCurrentSeverName(IntPtr L)
        {
            // No argument count is checked here or in the later getters; after
            // AccountManager.Clear the account is null and an empty string is pushed.
            var curAccount = _GetCurrentAccount();
            var severName = string.Empty;
            if (curAccount != null)
            {
                severName = curAccount.CurrentServerName;
            }

            Lua.LuaManager.Push(L, severName);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCurrentSeverLevel(IntPtr L)
        {
            var curAccount = _GetCurrentAccount();
            // 0 is pushed only when no account exists; an account still waiting for its login
            // reply reports 1, its own default.
            int serverLevel = 0;
            if (curAccount != null)
            {
                serverLevel = curAccount.ServerLevel;
            }

            Lua.LuaManager.Push(L, serverLevel);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCurrentRankSeverLevel(IntPtr L)
        {
			var curAccount = _GetCurrentAccount();
			// An account that has not had a login reply reports -1, while a missing account
			// reports 0.
			int rankServerLevel = 0;
			if (curAccount != null)
			{
				rankServerLevel = curAccount.RankServerLevel;
			}

			Lua.LuaManager.Push(L, rankServerLevel);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCurrentUserName(IntPtr L)
        {
            var curAccount = _GetCurrentAccount();
            var userName = string.Empty;
            if (curAccount != null)
            {
                userName = curAccount.CurrentUsername;
            }

            Lua.LuaManager.Push(L, userName);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCurrentRoleName(IntPtr L)
        {
            // An empty string is pushed when no role is selected.
            var info = _GetCurrentRoleShowInfo();
            var name = string.Empty;
            if (info != null)
            {
                name = info.name;
            }

            Lua.LuaManager.Push(L, name);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCurrentRoleId(IntPtr L)
        {
            var info = _GetCurrentRoleShowInfo();
            // 0 is pushed when no role is selected, so Lua cannot tell this apart from a real id
            // of 0.
            long id = 0;
            if (info != null)
            {
                id = info.rid;
            }

            Lua.LuaManager.Push(L, id);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCurrentRole(IntPtr L)
        {
            // Pushes the Role object itself, or null after Clear.
            Client.Account.Role role = null;
            var mgr = Client.Account.AccountManager.Instance;
            if (mgr != null)
            {
                role = mgr.CurrentRole;
            }
            Lua.LuaManager.Push(L, role);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCurrentServerId(IntPtr L)
        {
            // The starting 0 is always overwritten; GameServerId itself is 0 until some code sets
            // it.
            long id = 0;
            id = Client.Account.AccountManager.Instance.GameServerId;
            Lua.LuaManager.Push(L, id);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int AskRoleLogout(IntPtr L)
        {
            // After Clear the role is null and the request is skipped; nothing is returned to Lua
            // either way.
            var mgr = Client.Account.AccountManager.Instance;
            var role = mgr.CurrentRole;
            if (role != null)
                role.AskRoleLogout();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSdkName(IntPtr L)
        {
            var mgr = Client.Account.AccountManager.Instance;
            // The name comes from MessageListenerManager's UserLogin, not from the account.
            var name = mgr.GetSdkName();
            Lua.LuaManager.Push(L, name);
            return 1;
        }

        /// <summary>
        /// Returns null if the manager, the role or the selected info is missing, which is why each
        /// caller keeps its own default.
        /// </summary>
        private static LanraRel.Bean.RoleShowInfo _GetCurrentRoleShowInfo()
        {
            var mgr = Client.Account.AccountManager.Instance;
            if (mgr == null)
            {
                return null;
            }

            var role = mgr.CurrentRole;
            if (role == null)
            {
                return null;
            }

            return role.SelectedRoleShowInfo;
        }

        /// <summary>
        /// Returns null when the manager is missing or has no account, for example after Clear.
        /// </summary>
        private static Client.Account.Account _GetCurrentAccount()
        {
            var mgr = Client.Account.AccountManager.Instance;
            if (mgr == null)
            {
                return null;
            }

            return mgr.CurrentAccount;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetElevate(IntPtr L)
        {
            var mgr = Client.Account.AccountManager.Instance;
            // Unlike the other numeric getters, this pushes -1, not 0, when there is no account.
            var elevate = mgr.GetElevate();
            Lua.LuaManager.Push(L, elevate);
            return 1;
        }
    }
}
