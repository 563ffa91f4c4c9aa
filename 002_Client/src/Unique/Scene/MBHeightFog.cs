using UnityEngine;

namespace Unique.Scene
{
    /// <summary>
    /// The camera's height fog effect, on while enabled; with no renderer there is nothing to draw.
    /// </summary>
    public class MBHeightFog : MonoBehaviour
    {
    }
}
