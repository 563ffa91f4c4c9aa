/*
 * Preload lists for one difficulty: an int difficulty and two counted lists of NPC template IDs,
 * one for play-once units and one for play-always units. Both lists are cleared and refilled on
 * each Load.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
	public sealed class AnimPreloadData : ILoadable, IMetadata
	{
		public int difficulty;
		public List<int> playOnceNPCTemplateIDs;
		public List<int> playAlwaysNPCTemplateIDs;
		public AnimPreloadData()
		{
			this.playOnceNPCTemplateIDs = new List<int>();
			this.playAlwaysNPCTemplateIDs = new List<int>();
		}
		public void Load(IOctetsReader reader)
		{
			this.difficulty = reader.ReadInt32();
			int playOnceNPCTemplateIDsCount = reader.ReadInt32();
			if (this.playOnceNPCTemplateIDs == null)
			{
				this.playOnceNPCTemplateIDs = new List<int>(playOnceNPCTemplateIDsCount);
			}
			else
			{
				this.playOnceNPCTemplateIDs.Clear();
			}
			for (int i = 0; i < playOnceNPCTemplateIDsCount; i++)
			{
				// A 0 placeholder is added and then overwritten, so the IDs end up in stream
				// order, exactly as a plain Add would leave them.
				this.playOnceNPCTemplateIDs.Add(0);
				this.playOnceNPCTemplateIDs[i] = reader.ReadInt32();
			}
			// The second list follows directly after the first in the stream, so the two counts
			// must be read in this order.
			int playAlwaysNPCTemplateIDsCount = reader.ReadInt32();
			if (this.playAlwaysNPCTemplateIDs == null)
			{
				this.playAlwaysNPCTemplateIDs = new List<int>(playAlwaysNPCTemplateIDsCount);
			}
			else
			{
				this.playAlwaysNPCTemplateIDs.Clear();
			}
			for (int j = 0; j < playAlwaysNPCTemplateIDsCount; j++)
			{
				this.playAlwaysNPCTemplateIDs.Add(0);
				this.playAlwaysNPCTemplateIDs[j] = reader.ReadInt32();
			}
		}
		public ushort GetMetadataType()
		{
			return 10036;
		}
	}
}
