/*
 * System chat message codes exposed to Lua, with sparse fixed values: gamble item, GM test, room
 * invites and client.
 */
namespace Client.Chat
{
    [Lua.Wrappable]
    public enum ChatSysMsgType
    {
        /// <summary>
        /// 转盘抽到物品
        /// </summary>
        GAMB_GET_ITEM = 1,

        /// <summary>
        /// GM工具命令，在聊天框提示用户
        /// </summary>
        GM_TEST = 111,

        ROOM_INVITE_SPECIFIC = 1014,

        ROOM_INVITE_BROADCAST = 1015,

        ROOM_INVITE_GUILD = 1016,

        CLIENT = 3000,
    }
}
