using System.IO;
using UnityEngine;

namespace Client
{
    /// <summary>
    /// Where the engine keeps the player log: this run's, and the previous run's that it keeps
    /// beside it at start-up; LogUploader reads and sends them.
    /// </summary>
    public static class Constants
    {
        public static string LogPath
        {
            get { return Path.Combine(Application.persistentDataPath, "Player.log"); }
        }

        public static string LastLogPath
        {
            get { return Path.Combine(Application.persistentDataPath, "Player-prev.log"); }
        }
    }
}
