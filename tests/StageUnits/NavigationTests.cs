using System.Collections.Generic;
using System.IO;
using Unique.Navigation;
using UnityEngine;
using Xunit;

namespace Tests.StageUnits
{
    public class NavigationTests
    {
        /// <summary>
        /// Walkable data of a 5 x 5 floor at height 1 with a wall across x = 2, open only at z = 4
        /// (or closed too when sealed).
        /// </summary>
        static MemoryStream WalledFloor(bool sealedWall)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(5);
            writer.Write(5);
            writer.Write(0f);
            writer.Write(0f);
            writer.Write(1f);
            writer.Write(1f);
            for (int z = 0; z < 5; ++z)
            {
                for (int x = 0; x < 5; ++x)
                {
                    writer.Write((byte)(x == 2 && (z < 4 || sealedWall) ? 0 : 1));
                }
            }
            stream.Position = 0;
            return stream;
        }

        static NavigationManager Load(bool sealedWall)
        {
            NavigationManager.Instance.Init(new DetourNavmeshManager());
            Assert.True(NavigationManager.Instance.LoadScene(WalledFloor(sealedWall)));
            return NavigationManager.Instance;
        }

        [Fact]
        public void NoPathThroughASealedWallAndPointsAreFixedOntoTheFloor()
        {
            var path = new List<PathPointDetail>();
            NavigationManager nav = Load(true);
            Assert.False(nav.FindPath(new Vector3(0.5f, 1f, 0.5f), new Vector3(4.5f, 1f, 0.5f), ref path));
            Assert.False(NavUtility.HasPath(new Vector3(0.5f, 1f, 0.5f), new Vector3(4.5f, 1f, 0.5f), true));

            // A point on the wall moves to the nearest floor within the radius, at floor height.
            Vector3 fixedPoint = NavUtility.FixPoint(new Vector3(2.2f, 1.5f, 1.5f), 0.5f, 2f);
            Assert.Equal(new Vector3(2f, 1f, 1.5f), fixedPoint);
            Assert.False(NavUtility.PointOnMesh(new Vector3(2.5f, 1f, 1.5f)));
            Assert.True(NavUtility.PointOnMesh(fixedPoint));

            // Too far from any floor, or with no mesh, a point stays where it is.
            Assert.Equal(new Vector3(9f, 1f, 9f), NavUtility.FixPoint(new Vector3(9f, 1f, 9f), 0.5f, 2f));
            nav.ClearScene();
            Assert.Equal(new Vector3(2.2f, 1.5f, 1.5f), NavUtility.FixPoint(new Vector3(2.2f, 1.5f, 1.5f), 0.5f, 2f));
        }
    }
}
