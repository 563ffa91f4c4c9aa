// Stand-in for NGUI: UIFont, a bitmap font.
using UnityEngine;

public class UIFont : MonoBehaviour
{
    [SerializeField] int mDefaultSize = 16;

    public int defaultSize
    {
        get { return mDefaultSize; }
        set { mDefaultSize = value; }
    }
}
