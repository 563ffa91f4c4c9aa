// Stand-in for the iOS 3D Touch plug-in's C# interface: the device has no force touch, so no
// touch callback is ever registered or raised.
using System;

public static class InterfaceFor3DTouch
{
    public static bool CheckForceTouchCapability()
    {
        return false;
    }

    public static void RegistTouchEventCallback(Action<float, float> callback)
    {
    }
}
