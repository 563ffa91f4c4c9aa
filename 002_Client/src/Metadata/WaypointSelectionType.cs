namespace Metadata
{
    /// <summary>
    /// match the WaypointDatabase.dataArray[].selType.
    /// </summary>
    public enum WaypointSelectionType
    {
        /// <summary>
        /// Negative values are modes, and Specified (0) and up are indices.
        /// </summary>
        Randomly = -1,

        Once = -2,

        Loop = -3,

        PingPong = -4,

        Specified = 0,
    }
}
