/*
 * Attaches a ModelBuilder to a GameObject and runs its Build on that object at most once per
 * component.
 */
using Unique.Web;
using UnityEngine;
using Unique.Collections;

namespace Unique
{
    internal class MBModelComponentCache : MonoBehaviour
    {
        public readonly ModelBuilder builder;
        private bool _built = false;

        public MBModelComponentCache()
        {
            builder = new ModelBuilder();
        }

        public void Build()
        {
            // Later calls return without rebuilding.
            if (_built)
            {
                return;
            }

            builder.Build(gameObject);
            _built = true;
        }
    }
}
