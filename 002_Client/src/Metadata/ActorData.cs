/*
 * Loads an optional actor ObjectData followed by a counted list of polymorphic actions, keeping a
 * null slot for each action whose presence flag is false.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
	public sealed class ActorData : ILoadable, IMetadata
	{
		public ObjectData actor;
		public List<ActionDescriptor> actions;
		public void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.actor = (ObjectData)MetaFactory.Create(10436);
				this.actor.Load(reader);
			}
			int actionsCount = reader.ReadInt32();
			if (this.actions == null)
			{
				this.actions = new List<ActionDescriptor>(actionsCount);
			}
			else
			{
				this.actions.Clear();
			}
			for (int i = 0; i < actionsCount; i++)
			{
				this.actions.Add(null);
				if (reader.ReadBoolean())
				{
					// Unlike the other lists, the concrete action type is read from the stream as
					// a ushort type code, and that code selects the subclass through MetaFactory.
					this.actions[i] = (ActionDescriptor)MetaFactory.Create(reader.ReadUInt16());
					this.actions[i].Load(reader);
				}
			}
		}
		public ushort GetMetadataType()
		{
			return 10014;
		}
	}
}
