/*
 * Kinds of content a chat line can hold, numbered from zero.
 */
namespace Client.Chat
{
    public enum ChatItemType
    {
        Image,
        Text,
        Url,
        VoiceBtn,
    }
}
