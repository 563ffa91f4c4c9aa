namespace Client
{
    /// <summary>
    /// Names of the physics layers battle objects live on: the scene's ground and the two camps.
    /// </summary>
    public static class ClientDefine
    {
        public const string SCENE_LAYER_STR = "Scene";
        public const string CAMP1_LAYER_STR = "Camp1";
        public const string CAMP2_LAYER_STR = "Camp2";
    }

    /// <summary>
    /// Layer names sub-casters cast against.
    /// </summary>
    public static class GameLayer
    {
        public const string Ground = "Scene";
    }
}
