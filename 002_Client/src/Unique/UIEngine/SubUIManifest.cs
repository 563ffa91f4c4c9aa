using System;

namespace Unique.UIEngine
{
    /// <summary>The manifests of a window's sub-parts.</summary>
    [Serializable]
    public class SubUIManifest
    {
        public UIManifest[] subManifest;
    }
}
