/*
 * Event payload for event type 130 that carries a skill id; it is read from a stream, set through
 * ModifyValue and compared field by field.
 */
namespace Metadata
{
    using System.Runtime.CompilerServices;
    using Unique.IO;

    public sealed class CastSkillEventValue : EditableEventValueBase, ILoadable
    {
        public int skillID;

        public override int eventType =>
            130;

        /// <summary>
        /// Resets the skill id to 0 before the instance is recycled.
        /// </summary>
        public override void OnPreRecycle()
        {
            this.skillID = 0;
        }

        public void ModifyValue(int skillID_)
        {
            // The base ModifyValue runs before the field is set.
            this.ModifyValue();
            this.skillID = skillID_;
        }

        protected override bool _EqualsImpl(EditableEventValueBase expect)
        {
            // A payload of any other type never matches.
            if (!(expect is CastSkillEventValue))
            {
                return false;
            }
            CastSkillEventValue other = expect as CastSkillEventValue;
            return ((other.skillID == this.skillID) && (other.skillID == this.skillID));
        }

        /// <summary>
        /// Reads one 32-bit integer, so the stream must hold exactly this field at this point.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            this.skillID = reader.ReadInt32();
        }

        public override ushort GetMetadataType() =>
            10082;
    }
}
