/*
 * Action descriptor with a load flag, a list of integer types and a count (default -1), read from
 * the reader with the layer; it references no stage objects.
 */
using System.Collections.Generic;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class LoadPassengerDescriptor : ActionDescriptor, ILoadable
	{
		public LoadPassengerDescriptor()
		{
			this.load = true;
			this.types = new List<int>();
			this.count = -1;
		}

		public override int descType
		{
			get
			{
				return 84;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			this.load = reader.ReadBoolean();
			// If the list already exists it is reused: it is cleared and then refilled with
			// exactly typesCount entries. A count of zero or less leaves it empty.
			int typesCount = reader.ReadInt32();
			if (this.types == null)
			{
				this.types = new List<int>(typesCount);
			}
			else
			{
				this.types.Clear();
			}
			for (int i = 0; i < typesCount; i++)
			{
				// A placeholder is appended so that index i exists, and it is then overwritten
				// with the value just read.
				this.types.Add(0);
				this.types[i] = reader.ReadInt32();
			}
			this.count = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10366;
		}

		public bool load;

		public List<int> types;

		public int count;
	}
}
