/*
 * Loads one AI state from the binary reader in a fixed order: state type, text, template type,
 * then two counted lists. The lists are transitions (TargetStateDescriptor) and per-actor action
 * data (ActorData). Both lists are reused across loads and keep null slots for entries whose
 * presence flag is false.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
	public sealed class AIStateDescriptor : ILoadable, IMetadata
	{
		public int stateType;
		public string text;
		public AIStateTemplateType stateTemplateType;
		public List<TargetStateDescriptor> targetStates;
		public List<ActorData> actorData;
		public AIStateDescriptor()
		{
			this.targetStates = new List<TargetStateDescriptor>();
			this.actorData = new List<ActorData>();
		}
		public void Load(IOctetsReader reader)
		{
			this.stateType = reader.ReadInt32();
			this.text = reader.ReadString();
			// The template type is stored as a ushort in the stream and cast to the enum.
			this.stateTemplateType = (AIStateTemplateType)reader.ReadUInt16();
			// Each list reuses an existing instance when present: it is cleared rather than
			// replaced, and is allocated with the read count as its capacity only when null.
			int targetStatesCount = reader.ReadInt32();
			if (this.targetStates == null)
			{
				this.targetStates = new List<TargetStateDescriptor>(targetStatesCount);
			}
			else
			{
				this.targetStates.Clear();
			}
			for (int i = 0; i < targetStatesCount; i++)
			{
				this.targetStates.Add(null);
				// A presence flag precedes every element; when it is false the slot stays null, so
				// the indexes still line up with the stream.
				if (reader.ReadBoolean())
				{
					this.targetStates[i] = (TargetStateDescriptor)MetaFactory.Create(10709);
					this.targetStates[i].Load(reader);
				}
			}
			int actorDataCount = reader.ReadInt32();
			if (this.actorData == null)
			{
				this.actorData = new List<ActorData>(actorDataCount);
			}
			else
			{
				this.actorData.Clear();
			}
			for (int j = 0; j < actorDataCount; j++)
			{
				this.actorData.Add(null);
				if (reader.ReadBoolean())
				{
					this.actorData[j] = (ActorData)MetaFactory.Create(10014);
					this.actorData[j].Load(reader);
				}
			}
		}
		public ushort GetMetadataType()
		{
			return 10022;
		}
	}
}
