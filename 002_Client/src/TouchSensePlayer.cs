using System;
using UnityEngine;

public static class TouchSensePlayer
{
    public static void Play(int id)
    {
#if UNITY_EDITOR || UNITY_STANDALONE_WIN
        if (!Client.GameSettings.Instance.ForceFeedback)
        {
            return;
        }
        System.Console.WriteLine("PlayTouchSense {0}", id);
        TouchSense.instance.stopPlayingBuiltinEffect();
        TouchSense.instance.defaultBundle.playEffect(id);
#endif
    }
}
