/*
 * Forwards voice-translation calls to static methods of a Java class through Unity's
 * AndroidJavaClass and returns the Java results unchanged. Init must run first, since it creates
 * iFly and every other method calls through it.
 */
using UnityEngine;

public class VoiceMessageTranslatorAndroid : VoiceMessageTranslator
{
    private AndroidJavaClass iFly;

    public VoiceMessageTranslatorAndroid()
    {
    }

    public override string GetLastError()
    {
        return iFly.CallStatic<string>("GetLastError");
    }

    public override void Init(string folder)
    {
        iFly = new AndroidJavaClass("com.ralronex.xdsy.unity.iflydll.iFlyCntler");
        iFly.CallStatic("InitVoiceTranslator", Application.dataPath, folder);
    }

    public override void Translate(string rawName, int sampleRate)
    {
        // The sample rate is passed as a string, followed by two constant strings.
        iFly.CallStatic("StartTranslate", rawName, sampleRate.ToString(), "服务器地址暂时不用了", "更多参数暂时不用");
    }

    public override string GetResult()
    {
        return iFly.CallStatic<string>("GetTranslateResult");
    }

    public override int IsInited()
    {
        return iFly.CallStatic<int>("IsInited");
    }

    public override int IsTranslated()
    {
        return iFly.CallStatic<int>("IsTranslated");
    }
}
