/*
 * Abstract base for event values that are loaded from streams and kept as pool items. Subclasses
 * supply eventType, serialization, the pre-recycle hook and the comparison that Equals delegates
 * to.
 */
using System;
using Unique;
using Unique.IO;

namespace Metadata
{
    public abstract class EditableEventValueBase : IDisposable, IPoolItem, ILoadable, IMetadata
    {
        public abstract int eventType { get; }

        protected EditableEventValueBase()
        {
        }

        public virtual void Load(IOctetsReader reader)
        {
            throw new NotImplementedException("需要子类实现");
        }

        public virtual void Save(IOctetsWriter writer)
        {
            throw new NotImplementedException("需要子类实现");
        }

        public virtual ushort GetMetadataType()
        {
            throw new NotImplementedException("需要子类实现");
        }

        /// <summary>
        /// Dispose has no body, so disposing an instance changes none of its state.
        /// </summary>
        public void Dispose()
        {
        }

        public abstract void OnPreRecycle();

        protected void ModifyValue()
        {
        }

        /// <summary>
        /// An argument that is the same reference returns true at once; in other cases the subclass
        /// decides through _EqualsImpl.
        /// </summary>
        public bool Equals(EditableEventValueBase expect)
        {
            return this == null || expect == null || this == expect || this._EqualsImpl(expect);
        }

        protected abstract bool _EqualsImpl(EditableEventValueBase expect);
    }
}
