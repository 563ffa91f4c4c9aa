using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class StageMutexInfoConverter
    {
        // Names and error texts the Lua wrapper registers; hidden in the build, so they stand as
        // the obfuscator's token of each constant's name.
        public const string StageMutexInfoConverter_Ctor_00 = "#StageMutexInfoConverter_Ctor_00";
        public const string StageMutexInfoConverter_stageID = "#StageMutexInfoConverter_stageID";
        public const string StageMutexInfoConverter_removedGroups = "#StageMutexInfoConverter_removedGroups";
        public const string StageMutexInfoConverter_Error_0 = "#StageMutexInfoConverter_Error_0";
        public const string StageMutexInfoConverter_Error_9 = "#StageMutexInfoConverter_Error_9";
        public const string StageMutexInfoConverter_Error_10 = "#StageMutexInfoConverter_Error_10";
        public const string StageMutexInfoConverter_Error_11 = "#StageMutexInfoConverter_Error_11";
        public const string StageMutexInfoConverter_Error_12 = "#StageMutexInfoConverter_Error_12";

        public int stageID;
        public List<int> removedGroups;
        public StageMutexInfoConverter()
        {
            removedGroups = new List<int>();
        }
    }
}
