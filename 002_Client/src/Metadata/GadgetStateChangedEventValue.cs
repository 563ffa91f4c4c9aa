/*
 * Event payload for event type 0x81 that carries a gadget's previous and current state numbers. It
 * is loaded from a stream and set through ModifyValue. It matches another payload only when both
 * numbers are equal.
 */
namespace Metadata
{
    using System.Runtime.CompilerServices;
    using Unique.IO;

    public sealed class GadgetStateChangedEventValue : EditableEventValueBase, ILoadable
    {
        public int previous;
        public int current;

        public override int eventType =>
            0x81;

        /// <summary>
        /// Resets both states to 0 before the instance is recycled.
        /// </summary>
        public override void OnPreRecycle()
        {
            this.previous = 0;
            this.current = 0;
        }

        public void ModifyValue(int previous_, int current_)
        {
            // The base ModifyValue runs before the two fields are written.
            this.ModifyValue();
            this.previous = previous_;
            this.current = current_;
        }

        protected override bool _EqualsImpl(EditableEventValueBase expect)
        {
            if (!(expect is GadgetStateChangedEventValue))
            {
                return false;
            }
            GadgetStateChangedEventValue other = expect as GadgetStateChangedEventValue;
            return ((other.current == this.current) && (other.previous == this.previous));
        }

        /// <summary>
        /// Field order matters: previous is read before current, so swapping these lines would swap
        /// the two states.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            this.previous = reader.ReadInt32();
            this.current = reader.ReadInt32();
        }

        public override ushort GetMetadataType() =>
            10268;
    }
}
