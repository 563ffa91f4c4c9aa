/*
 * Login progress of the connection: offline, user logged in, role logged in.
 */
namespace LanraRel
{
    public enum NetLoginState
    {
        OffLine,
        UserLogin,
        RoleLogin,
    }
}
