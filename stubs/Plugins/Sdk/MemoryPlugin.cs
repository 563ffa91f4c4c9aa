// Stand-in for the game's Android memory plug-in (Java). Its class and method names are hidden strings
// in the client, so it answers to their tokens. Readings are this process's and this machine's, in bytes.
using System;
using System.ComponentModel;

public static class MemoryPlugin
{
    [DisplayName("#60800")]
    public static long GetCurrentProcessMemory() { return Environment.WorkingSet; }

    [DisplayName("#60850")]
    public static long GetAvailableMemory()
    {
        GCMemoryInfo info = GC.GetGCMemoryInfo();
        return info.TotalAvailableMemoryBytes - info.MemoryLoadBytes;
    }

    [DisplayName("#60890")]
    public static void CleanMemory() { GC.Collect(); }
}
