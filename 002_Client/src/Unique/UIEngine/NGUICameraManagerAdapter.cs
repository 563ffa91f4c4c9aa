using Unique.UIEngine;

/// <summary>
/// What the UI side asks of the camera manager: the camera of a UI layer and a click sound.
/// Instance is the one manager (UICameraManager sets it when it is created).
/// </summary>
public abstract class NGUICameraManagerAdapter
{
    public static NGUICameraManagerAdapter Instance;

    public abstract UnityEngine.Camera _GetUICamera(UILayer layer);

    public abstract void _PlaySound(string audioName);
}
