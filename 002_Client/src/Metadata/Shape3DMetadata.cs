/*
 * Abstract base for 3D shape metadata. Load, Save and GetMetadataType throw
 * NotImplementedException unless overridden, and every subclass must provide Clone and
 * CreateInstance.
 */
using System;
using UnityEngine;
using Unique;
using static Unique.MathUtility;
namespace Metadata
{
    public abstract class Shape3DMetadata : ILoadable, IMetadata
    {
        protected Shape3DMetadata()
        {
        }


        public virtual void Load(Unique.IO.IOctetsReader reader)
        {
            throw new NotImplementedException("not implemented");
        }

        public virtual void Save(Unique.IO.IOctetsWriter writer)
        {
            throw new NotImplementedException("not implemented");
        }

        public virtual ushort GetMetadataType()
        {
            throw new NotImplementedException("not implemented");
        }

        /// <summary>
        /// The Modify overloads have empty bodies, so a subclass overrides only the ones matching
        /// its own parameters, and calling any other overload silently does nothing.
        /// </summary>
        public virtual void Modify(Vector3 center, Vector3 dir, Vector3 halfSize)
        {
        }

        public virtual void Modify(Vector3 center, Vector3 dir_, float height, float radius)
        {
        }

        public virtual void Modify(Vector3 center, Vector3 dir, float angle_0_1, float height,
            float radius)
        {
        }

        /// <summary>
        /// Center-only variant, which is also a no-op unless overridden.
        /// </summary>
        public virtual void Modify(Vector3 center_)
        {
        }

        public abstract Shape3DMetadata Clone();

        public abstract IShape CreateInstance();
    }
}
