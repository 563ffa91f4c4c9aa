/*
 * Two Lua-wrappable data holders copy server chat beans into flat client-side objects.
 * ChatMessageRoleInfo lifts the nested roleInfo fields up beside the role id, VIP level and guild
 * data. ChatRoomData keeps the room id, the room type, a copy of the integer parameter list and a
 * wrapper around the room's first map item.
 */
namespace Client.Chat
{
    [Lua.WrappableAttribute]
    public class ChatMessageRoleInfo
    {
        public long rid;
        public string rolename;
        public int roleGender;
        public int roleCarrer;
        public int level;
        public int look;
        public int vipLevel;
        public long guildId;
        public int guildPost;

        public ChatMessageRoleInfo()
        {
            // Starts rolename as empty rather than null; every other field keeps its default zero.
            rolename = string.Empty;
        }

        /// <summary>
        /// Needs info and info.roleInfo to be non-null; reading the roleInfo fields from a null
        /// reference throws NullReferenceException.
        /// </summary>
        public ChatMessageRoleInfo(LanraRel.Bean.ChatRoleInfo info)
        {
            rolename = string.Empty;
            rid = info.rid;
            vipLevel = info.vipLevel;
            rolename = info.roleInfo.rolename;
            roleGender = info.roleInfo.roleGender;
            roleCarrer = info.roleInfo.roleCarrer;
            level = info.roleInfo.level;
            look = info.roleInfo.look;
            guildId = info.guildId;
            guildPost = info.guildPost;
        }

        /// <summary>
        /// Copies field by field; every field is a value type or an immutable string, so the clone
        /// shares no mutable state with this object.
        /// </summary>
        public ChatMessageRoleInfo Clone()
        {
            ChatMessageRoleInfo info = new ChatMessageRoleInfo();
            info.rid = rid;
            info.vipLevel = vipLevel;
            info.rolename = rolename;
            info.roleGender = roleGender;
            info.roleCarrer = roleCarrer;
            info.level = level;
            info.look = look;
            info.guildId = guildId;
            info.guildPost = guildPost;
            return info;
        }
    }

    [Lua.WrappableAttribute]
    public class ChatRoomData
    {
        public long roomId;
        public int roomType;
        public System.Collections.Generic.List<int> parms;
        public MapItemFromCS mapItem;

        public ChatRoomData()
        {
            parms = new System.Collections.Generic.List<int>();
        }

        /// <summary>
        /// Appends to parms without clearing it, so a second call on the same object accumulates:
        /// two calls with parms [3, 7] leave [3, 7, 3, 7]. Needs cr.parms and cr.mapItem to be
        /// non-null.
        /// </summary>
        public void Init(LanraRel.Bean.ChatRoom cr)
        {
            this.roomId = cr.roomId;
            this.roomType = cr.roomType;
            for (int i = 0; i < cr.parms.Count; ++i)
            {
                this.parms.Add(cr.parms[i]);
            }
            // An empty cr.mapItem list falls back to a default MapItem, so mapItem is never left
            // null; with several items, only the first one is kept.
            LanraRel.Bean.MapItem item = new LanraRel.Bean.MapItem();
            if (cr.mapItem.Count > 0)
                item = cr.mapItem[0];
            this.mapItem = new MapItemFromCS(item);
        }
    }
}
