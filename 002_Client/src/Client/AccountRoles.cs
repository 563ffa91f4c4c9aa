/*
 * Callback type receiving a dictionary of role show info keyed by long.
 */
namespace Client
{
    namespace Account
    {
        public delegate void AccountRolesDelegate(System.Collections.Generic.Dictionary<long, LanraRel.Bean.RoleShowInfo> roles);

    }

}
