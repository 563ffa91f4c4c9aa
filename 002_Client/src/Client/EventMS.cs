/*
 * Returns two values as strings through a shared static instance: the current role's creation
 * value, read from its selected show info, and GameSyncTimeManager's server start value.
 */
using LuaInterface;
using Lua;
using Metadata;

namespace Client
{
    [Wrappable]
    public class EventMS
    {
        public static readonly EventMS Instance = new EventMS();
       
        public string GetCreateRoleMS()
        {
            return Client.Account.AccountManager.Instance.CurrentRole.SelectedRoleShowInfo.createMS.ToString();
        }

        public string GetServerOpenMS()
        {
            return GameSyncTimeManager.Instance.GetServerStartMS().ToString();
        }
    }
}
