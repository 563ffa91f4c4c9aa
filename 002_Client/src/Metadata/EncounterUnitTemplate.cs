/*
 * Loads an encounter unit from the stream in a fixed order. It reads an optional asset bundle URI,
 * a Boolean, four AI ids and a birth animation name, then optional interaction and revive talk
 * bubble metadata, then the inherited text and id. Each optional object follows a Boolean flag and
 * is built through MetaFactory with its own type's code.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class EncounterUnitTemplate : DisplayInfoTemplate, ILoadable
    {
        public URI EditorModleAssetsBundle;
        public bool duppet;
        public int emberblade_ai_id;
        public int kitsune_ai_id;
        public int engineer_ai_id;
        public int doll_ai_id;
        public string bornAnimName;
        public InteractMetadata interact;
        public TalkBubbleMetadata reviveTalkBubble;

        public override void Load(IOctetsReader reader)
        {
            // These object fields have no initializer in this class. A false flag leaves each one
            // unchanged, which is null on a new instance, so callers need a null check.
            if (reader.ReadBoolean())
            {
                this.EditorModleAssetsBundle = (URI)MetaFactory.Create(10767);
                this.EditorModleAssetsBundle.Load(reader);
            }
            this.duppet = reader.ReadBoolean();
            this.emberblade_ai_id = reader.ReadInt32();
            this.kitsune_ai_id = reader.ReadInt32();
            this.engineer_ai_id = reader.ReadInt32();
            this.doll_ai_id = reader.ReadInt32();
            this.bornAnimName = reader.ReadString();
            if (reader.ReadBoolean())
            {
                this.interact = (InteractMetadata)MetaFactory.Create(10336);
                this.interact.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.reviveTalkBubble = (TalkBubbleMetadata)MetaFactory.Create(10704);
                this.reviveTalkBubble.Load(reader);
            }
            this.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10200;
        }
    }
}
