using UnityEngine;

/// <summary>
/// Draw order of the renderers under a window that are not NGUI widgets (particles, models);
/// UIUtility moves it along with the window's panels.
/// </summary>
public class UIRenderDepth : MonoBehaviour
{
    public int sortingOrder;
}
