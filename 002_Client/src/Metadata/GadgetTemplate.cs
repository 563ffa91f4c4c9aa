/*
 * Describes an interactive gadget: a list of per-state records, an action type, a title height and
 * optional presentation data. StateData is the nested per-state record. Load fills the existing
 * list with one slot per counted entry, then reads the remaining fields and the inherited text and
 * id.
 */
namespace Metadata
{
    using System.Collections.Generic;
    using Unique.IO;

    public sealed class GadgetTemplate : RenderableObjectTemplate, ILoadable
    {
        public List<StateData> states;
        public GadgetActionType actionType;
        public float titleHeight;

        public override ushort GetMetadataType()
        {
            return 10270;
        }

        public override void Load(IOctetsReader reader)
        {
            int count = reader.ReadInt32();
            // The list is cleared and reused rather than replaced, so reloading drops any earlier
            // states. The null branch only runs if states was set to null after the constructor
            // created it.
            if (this.states == null)
            {
                this.states = new List<StateData>(count);
            }
            else
            {
                this.states.Clear();
            }
            for (int i = 0; i < count; i++)
            {
                // Adding a null placeholder first makes index i valid for the assignment below. It
                // also keeps list positions aligned with the stream when an entry is absent.
                this.states.Add(null);
                if (reader.ReadBoolean())
                {
                    this.states[i] = (StateData)MetaFactory.Create(10271);
                    this.states[i].Load(reader);
                }
            }
            this.actionType = (GadgetActionType)reader.ReadUInt16();
            this.titleHeight = reader.ReadSingle();
            if (reader.ReadBoolean())
            {
                this.present = (PresentData)MetaFactory.Create(10565);
                this.present.Load(reader);
            }
            this.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }

        public GadgetTemplate()
        {
            this.states = new List<StateData>();
            this.titleHeight = 2.5f;
        }

        public sealed class StateData : ILoadable, IMetadata
        {
            public int stateID;

            public string animationName;

            public string sfxName;

            public bool interactive;

            public ushort GetMetadataType()
            {
                return 10271;
            }

            public void Load(IOctetsReader reader)
            {
                this.stateID = reader.ReadInt32();
                this.animationName = reader.ReadString();
                this.sfxName = reader.ReadString();
                this.interactive = reader.ReadBoolean();
            }
        }
    }
}
