namespace Lua.AutoWrap
{
    public partial class CharacterWrap
    {
        /// <summary>
        /// Start of the error raised when a method gets a wrong number of values; the count follows.
        /// </summary>
        const string S_LuaStackOverflow = "invalid arguments to method: ";
    }
}
