/*
 * Action descriptor pairing a PalletStateChangeOption with an integer argument (default 1), loaded
 * with the layer; it references no objects.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class ChangePalletStateDescriptor : ActionDescriptor, ILoadable
	{
		public ChangePalletStateDescriptor()
		{
			this.changeArgument = 1;
		}

		public override int descType
		{
			get
			{
				return 85;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The option is stored as a 16-bit unsigned value and cast straight to the enum, so a
			// stored value that is not a declared member is kept as it is.
			this.option = (PalletStateChangeOption)reader.ReadUInt16();
			this.changeArgument = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10089;
		}

		public PalletStateChangeOption option;

		public int changeArgument;
	}
}
