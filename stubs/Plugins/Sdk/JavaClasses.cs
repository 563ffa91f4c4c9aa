// Stand-in for the Java side of the device: registers the Java classes the stand-ins play, under
// their Java names, when this assembly starts (the engine stand-in starts it before a lookup).
using System.Runtime.CompilerServices;
using UnityEngine;

static class JavaClasses
{
    [ModuleInitializer]
    internal static void Register()
    {
        lock (AndroidJavaObject.Classes)
        {
            AndroidJavaObject.Classes["com.unisdk.unityplugin.GameSDK"] = typeof(GameSDK);
            AndroidJavaObject.Classes["Common"] = typeof(VoiceSdk);
            AndroidJavaObject.Classes["com.ralronex.xdsy.unity.iflydll.iFlyCntler"] = typeof(VoiceTranslator);
        }
    }
}
