/*
 * Describes a condition on one player object and a float danger threshold. Load reads the optional
 * player, the threshold and the inherited fields; HasRef answers through the player.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class OnDangerThreatensDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData player;
		public float dangerThreshold;
		/// <summary>
		/// The threshold starts just below zero, at -0.01, and player starts null until Load sets
		/// them.
		/// </summary>
		public OnDangerThreatensDescriptor() { dangerThreshold = -0.01f; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, player); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isPlayer = reader.ReadBoolean();
			if(isPlayer){
				player = (ObjectData)MetaFactory.Create(10436); 
				player.Load(reader); 
			}
			dangerThreshold = reader.ReadSingle(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10445; } 
	}
}
