using UnityEngine;

namespace Unique.Scripts
{
    /// <summary>
    /// Keeps its object on a bone of the target model, raised by the link's offsets.
    /// </summary>
    public class MBBoneLinker : MonoBehaviour
    {
        public string boneName;
        public LinkPosition linkPosition;

        public IBoneProvider TargetModel { get; set; }

        private void LateUpdate()
        {
            if (TargetModel != null && TargetModel.HasBone(boneName))
            {
                transform.position = TargetModel.GetBonePosition(boneName) + new Vector3(linkPosition.xOffset, linkPosition.yOffset, linkPosition.zOffset);
            }
        }

        [System.Serializable]
        public struct LinkPosition
        {
            public float xOffset;
            public float yOffset;
            public float zOffset;
        }
    }
}
