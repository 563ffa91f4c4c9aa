using System.Collections.Generic;
using Metadata;

namespace Unique.Stages
{
    /// <summary>
    /// A guide point of the stage's guide paths: its metadata, its region, and the points the
    /// paths lead to from it.
    /// </summary>
    public class GuidePointInfo
    {
        public readonly GuidePointUnitMetadata metadata;
        public readonly List<GuidePointInfo> connectedGuidePointList = new List<GuidePointInfo>();
        private readonly MathUtility.IShape _shape;

        public GuidePointInfo(GuidePointUnitMetadata metadata)
        {
            this.metadata = metadata;
            _shape = metadata == null || metadata.shape3d == null ? null : metadata.shape3d.CreateInstance();
        }

        /// <summary>
        /// Whether the host player stands in the point's region.
        /// </summary>
        public bool IsInside()
        {
            Client.Character.HostPlayer host = Client.Character.PlayerManager.Instance.GetHostPlayer();
            return _shape != null && host != null && _shape.Contains(host.GetPosition(UnityEngine.Space.World));
        }

        /// <summary>
        /// Links a point that follows this one on a path; null or a point already linked is
        /// ignored.
        /// </summary>
        public void InsertConnected(GuidePointInfo next)
        {
            if (next != null && !connectedGuidePointList.Contains(next))
            {
                connectedGuidePointList.Add(next);
            }
        }
    }
}
