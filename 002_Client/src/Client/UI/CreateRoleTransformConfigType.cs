namespace Client.UI
{
    /// <summary>
    /// Indices into a career's create_position_configs, laid out as the select screen's configs:
    /// the player first and the camera third.
    /// </summary>
    public static class CreateRoleTransformConfigType
    {
        public const int PLAYER_IN_SIGHT = 0;
        public const int CAMERA_CREATE_ROLE = 2;
    }
}
