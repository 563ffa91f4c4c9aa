/*
 * Action descriptor with localized text, an integer type and a display time (default 3 seconds in
 * the constructor), read with the layer; HasRef is always false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class ShowUISequenceTextDescriptor : ActionDescriptor, ILoadable
	{
		public ShowUISequenceTextDescriptor()
		{
			this.displayTime = 3f;
		}

		public override int descType
		{
			get
			{
				return 96;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The string is written into the text member of the existing LocaleText field; the
			// field itself is not replaced.
			this.text.text = reader.ReadString();
			this.type = reader.ReadInt32();
			this.displayTime = reader.ReadSingle();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10629;
		}

		public LocaleText text;

		public int type;

		public float displayTime;
	}
}
