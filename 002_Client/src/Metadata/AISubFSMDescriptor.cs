/*
 * Loads one sub-state machine in stream order: start state index, a counted list of states with a
 * presence flag per element, and text. GetMetadataType returns 10023, the same code AIDescriptor
 * passes to MetaFactory to create this type.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
	public sealed class AISubFSMDescriptor : ILoadable, IMetadata
	{
		public int startStateIndex;
		public List<AIStateDescriptor> states;
		public string text;
		public AISubFSMDescriptor()
		{
			this.states = new List<AIStateDescriptor>();
		}
		public void Load(IOctetsReader reader)
		{
			this.startStateIndex = reader.ReadInt32();
			int statesCount = reader.ReadInt32();
			if (this.states == null)
			{
				this.states = new List<AIStateDescriptor>(statesCount);
			}
			else
			{
				this.states.Clear();
			}
			for (int i = 0; i < statesCount; i++)
			{
				this.states.Add(null);
				if (reader.ReadBoolean())
				{
					this.states[i] = (AIStateDescriptor)MetaFactory.Create(10022);
					this.states[i].Load(reader);
				}
			}
			// The text field comes after the states in the stream, so the read order here must
			// match the writer's layout.
			this.text = reader.ReadString();
		}
		public ushort GetMetadataType()
		{
			return 10023;
		}
	}
}
