/*
 * Types of chat message parameters, from items to rooms, with zero meaning none.
 */
namespace Client.Chat
{
    public enum ChatParamType
    {
        None = 0,
        ChatItem = 1,
        ChatRoleInfo = 2,
        ChatString = 3,
        ChatPet = 4,
        ChatStage = 5,
        ChatTokenMoney = 6,
        ChatVoiceUrl = 7,
        ChatRoom = 8,
        ChatInt = 9,
        ChatGsId = 10,
    }
}
