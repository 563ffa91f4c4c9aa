/*
 * Abstract base for 2D shape metadata. Load, Save and GetMetadataType throw
 * NotImplementedException unless a subclass overrides them, and each subclass must supply Clone,
 * CreateInstance, Modify and ModifyCenter, with CreateInstance turning the stored values into an
 * IShape.
 */
using System;
using UnityEngine;
using Unique;
using static Unique.MathUtility;
namespace Metadata
{
    public abstract class Shape2DMetadata : ILoadable, IMetadata
    {
        protected Shape2DMetadata()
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

        public abstract Shape2DMetadata Clone();

        public abstract IShape CreateInstance();

        public abstract void Modify(Vector2 center, Vector2 dir, Vector2 scale);

        public abstract void ModifyCenter(Vector2 center_);
    }
}
