namespace Unique.UIEngine
{
    /// <summary>
    /// Unity layers the UI is drawn on; a value is the layer number of the window's GameObject and
    /// of the camera that draws it. UILayer_Min and UILayer_Max bound the UI layers and are none
    /// themselves; the later a layer, the higher it draws.
    /// </summary>
    public enum UILayer
    {
        /// <summary>Unity's built-in UI layer.</summary>
        UI = 5,

        UILayer_Min = 19,
        UILayer_20 = 20,
        LAYER_20 = UILayer_20,
        Dialog = 21,
        Dimmer = 22,
        MessageBox = 23,
        ScreenDragSystemMax = 24,
        Loading = 25,
        AT_TOP_MOST = 26,
        UILayer_Max = 27,
        /// <summary>Cut-scene UI; past UILayer_Max, so the walks over the UI layers skip it.</summary>
        UI3D = 28,
    }
}
