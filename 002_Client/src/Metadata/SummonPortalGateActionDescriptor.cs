/*
 * Action descriptor for summoning a portal gate. It reads a back-to-last-stage flag, the target
 * stage, difficulty and level, a gate template id, and a position and rotation, then the layer. It
 * references no stage objects.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class SummonPortalGateActionDescriptor : ActionDescriptor, ILoadable
	{
		public SummonPortalGateActionDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 88;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// Every field is read unconditionally, so the target ids and transforms are in the
			// stream even when backToLastStage is set.
			this.backToLastStage = reader.ReadBoolean();
			this.targetStageID = reader.ReadInt32();
			this.targetLevelDifficulty = reader.ReadInt32();
			this.targetLevel = reader.ReadInt32();
			this.portalGateTemplateID = reader.ReadInt32();
			this.position = reader.ReadVector3();
			this.rotation = reader.ReadVector3();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10698;
		}

		public bool backToLastStage;

		public int targetStageID;

		public int targetLevelDifficulty;

		public int targetLevel;

		public int portalGateTemplateID;

		public Vector3 position;

		public Vector3 rotation;
	}
}
