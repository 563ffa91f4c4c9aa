namespace Client
{
    /// <summary>
    /// Fixed names and texts of the client: Lua library and function names, log and label formats.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// The Lua library of InputToolsWrap and its functions.
        /// </summary>
        public const string INPUT = "InputTools";
        public const string INPUT_GetMousePosition = "GetMousePosition";
        public const string INPUT_GetTouchPosition = "GetTouchPosition";

        public static class Login
        {
            /// <summary>
            /// {0}: the server id.
            /// </summary>
            public const string LogServerNotExist = "[GameServerSelector] server {0} is not in the server list";
        }

        public static class UILogin
        {
            /// <summary>
            /// {0}: the server's shown id, {1}: its name.
            /// </summary>
            public const string ChooseServerForSelect = "{0} {1}";
        }
    }
}
