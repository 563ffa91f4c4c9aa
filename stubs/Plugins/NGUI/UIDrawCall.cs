// Stand-in for NGUI: UIDrawCall, the batch a panel draws its widgets with (nothing is drawn here).
using System.Collections.Generic;
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public enum Clipping
    {
        None = 0,
        TextureMask = 1,
        SoftClip = 3,
        ConstrainButDontClip = 4,
    }

    public delegate void OnRenderCallback(Material mat);

    static readonly List<UIDrawCall> mInactiveList = new List<UIDrawCall>();

    /// <summary>Destroys the pooled draw calls no panel uses.</summary>
    public static void ReleaseInactive()
    {
        foreach (UIDrawCall dc in mInactiveList)
        {
            if (dc != null)
            {
                Destroy(dc.gameObject);
            }
        }
        mInactiveList.Clear();
    }
}
