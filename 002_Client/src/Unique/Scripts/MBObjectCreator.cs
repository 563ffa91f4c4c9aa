using UnityEngine;

namespace Unique.Scripts
{
    /// <summary>
    /// Creates the effect's extra objects each time it is enabled; GFX toggles it to create
    /// them again. The placeholder art brings none, so nothing is created.
    /// </summary>
    public class MBObjectCreator : MonoBehaviour
    {
    }
}
