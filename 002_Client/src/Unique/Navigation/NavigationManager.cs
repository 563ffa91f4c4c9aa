using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Unique.Navigation
{
    /// <summary>
    /// The navigation of the current scene: the mesh implementation given to Init answers, over
    /// the walkable data LoadScene gave it. Before that every query fails.
    /// </summary>
    public class NavigationManager
    {
        private static NavigationManager _instance;
        private DetourNavmeshManager _impl;
        private bool _loaded;

        public static NavigationManager Instance
        {
            get { return _instance ?? (_instance = new NavigationManager()); }
        }

        public void Init(DetourNavmeshManager impl)
        {
            _impl = impl;
            _loaded = false;
        }

        public bool LoadScene(Stream data)
        {
            _loaded = _impl != null && _impl.Load(data);
            return _loaded;
        }

        public void ClearScene()
        {
            if (_impl != null)
            {
                _impl.Clear();
            }
            _loaded = false;
        }

        /// <summary>
        /// The walkable point nearest to position within radius across and height up or down (a
        /// radius below 0 searches the whole mesh).
        /// </summary>
        public bool GetNearestPoint(Vector3 position, float radius, float height, ref PathPointDetail point)
        {
            return _loaded && _impl.NearestPoint(position, radius, height, out point);
        }

        public bool GetNearestPoint(Vector3 position, ref PathPointDetail point)
        {
            return GetNearestPoint(position, -1f, float.MaxValue, ref point);
        }

        public bool FindPath(Vector3 from, Vector3 to, ref List<PathPointDetail> path)
        {
            return _loaded && _impl.FindPath(from, to, path);
        }
    }

    /// <summary>
    /// Puts points onto the walkable mesh. Without a loaded mesh a point is kept as it is.
    /// </summary>
    public static class NavUtility
    {
        /// <summary>
        /// The walkable point nearest to point within radius across and height up or down; with
        /// anywhere, the nearest on the whole mesh when none is that close. Else point itself.
        /// </summary>
        public static Vector3 FixPoint(Vector3 point, float radius = 0.5f, float height = 2f, bool anywhere = false)
        {
            PathPointDetail nearest = new PathPointDetail();
            if (NavigationManager.Instance.GetNearestPoint(point, radius, height, ref nearest)
                || (anywhere && NavigationManager.Instance.GetNearestPoint(point, ref nearest)))
            {
                return nearest.position;
            }
            return point;
        }

        /// <summary>
        /// Point with its height put on the mesh floor below or above it; kept when no walkable
        /// point lies within radius (or, with anywhere, when there is no mesh).
        /// </summary>
        public static Vector3 FixHeight(Vector3 point, float radius, float height, bool anywhere)
        {
            point.y = FixPoint(point, radius, height, anywhere).y;
            return point;
        }

        public static bool PointOnMesh(Vector3 point)
        {
            PathPointDetail nearest = new PathPointDetail();
            return NavigationManager.Instance.GetNearestPoint(point, 0f, float.MaxValue, ref nearest)
                && nearest.position.x == point.x && nearest.position.z == point.z;
        }

        /// <summary>
        /// Whether a walkable way joins from and to; with exact, to must itself be on the mesh,
        /// else the walkable point nearest to it is taken.
        /// </summary>
        public static bool HasPath(Vector3 from, Vector3 to, bool exact)
        {
            if (!exact)
            {
                to = FixPoint(to, -1f, float.MaxValue);
            }
            List<PathPointDetail> path = new List<PathPointDetail>();
            return NavigationManager.Instance.FindPath(from, to, ref path);
        }
    }
}

namespace Unique.Navigation
{
    /// <summary>
    /// Switch for the navigation's debug checks, set when a scene's mesh is loaded.
    /// </summary>
    public static class NavigationManagerSafeOperation
    {
        public static bool debugMode;
    }
}
