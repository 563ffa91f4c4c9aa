namespace Lua
{
    /// <summary>
    /// The vocations SpaceWrap hands to scripts under the name "Vocation".
    /// </summary>
    public enum Vocation
    {
        All,
        Attacker
    }
}
