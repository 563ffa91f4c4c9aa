/*
 * Anchor bit flags; VerticalMask (7) and HorizontalMask (112) pull out each axis's part.
 */
namespace Client.Chat
{
    public enum MsgAnchor
    {
        Top = 1,
        VerticleMid = 2,
        Bottom = 4,
        Left = 16,
        HorizontalMid = 32,
        Right = 64,
        VerticalMask = Top | VerticleMid | Bottom,
        HorizontalMask = Left | HorizontalMid | Right,
    }
}
