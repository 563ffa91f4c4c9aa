/*
 * Describes a condition on one player object and an integer careerMask. Load reads the optional
 * player, then the mask, then the inherited fields; HasRef answers through the player.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class OnCareerDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData player;
		public int careerMask;
		/// <summary>
		/// player stays null until Load finds the presence flag set.
		/// </summary>
		public OnCareerDescriptor() {}
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, player); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isPlayer = reader.ReadBoolean();
			if(isPlayer){
				player = (ObjectData)MetaFactory.Create(10436); 
				player.Load(reader); 
			}
			careerMask = reader.ReadInt32(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10444; } 
	}
}
