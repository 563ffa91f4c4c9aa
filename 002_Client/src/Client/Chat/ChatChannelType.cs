/*
 * Chat channels; Count equals 5, the number of members before it.
 */
namespace Client.Chat
{
    public enum ChatChannelType
    {
        None = 0,
        World = 1,
        Guild = 2,
        Personal = 3,
        Team = 4,

        Count,
    }
}
