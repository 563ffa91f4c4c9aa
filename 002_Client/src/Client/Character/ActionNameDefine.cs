using Unique;

namespace Client.Character
{
    /// <summary>
    /// Action names shared by characters. RunStandAction is the stand a character plays in the
    /// world, CharacterData's default stand.
    /// </summary>
    public static class ActionNameDefine
    {
        public static readonly string RunStandAction = ResourceLibrary.GetCommonActionPath(CommonActionType.Stand);
    }
}
