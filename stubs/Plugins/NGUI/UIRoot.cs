// Stand-in for NGUI: UIRoot, the top of a UI hierarchy and its virtual screen size.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualWidth = 1280;
    public int manualHeight = 720;

    /// <summary>The virtual screen height: the design height, or more when the screen is narrower than the design.</summary>
    public int activeHeight
    {
        get
        {
            float aspect = Screen.height > 0 ? (float)Screen.width / Screen.height : 1f;
            float design = (float)manualWidth / Mathf.Max(manualHeight, 1);
            return aspect < design ? Mathf.RoundToInt(manualWidth / aspect) : manualHeight;
        }
    }
}
