/*
 * Base for pooled products that are configured from a descriptor. The static ApplyDescriptor lets
 * outside code reach the protected _ApplyDescriptor. That method stores the descriptor before
 * calling _ApplyDescriptorImpl, so the hook and the _descriptor getter see the same value, and
 * OnPreRecycle resets it to the default.
 */
using System;

namespace Unique
{
    public abstract class ProductBase<DescriptorBaseT> : IDisposable, IPoolItem
    {
        private DescriptorBaseT __descriptor;

        protected ProductBase()
        {

        }

        public static void ApplyDescriptor(ProductBase<DescriptorBaseT> product, DescriptorBaseT descriptor)
        {
            product._ApplyDescriptor(descriptor);
        }

        protected virtual void _ApplyDescriptor(DescriptorBaseT descriptor)
        {
            __descriptor = descriptor;
            _ApplyDescriptorImpl(_descriptor);
        }

        public virtual void OnPreRecycle()
        {
            __descriptor = default(DescriptorBaseT);
        }

        public virtual void Dispose()
        {

        }

        protected virtual void _ApplyDescriptorImpl(DescriptorBaseT descriptor)
        {

        }

        protected DescriptorBaseT _descriptor { get { return __descriptor; } }
    }
}
