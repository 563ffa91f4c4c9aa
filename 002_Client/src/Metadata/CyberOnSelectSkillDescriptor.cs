/*
 * Describes a condition whose only data of its own is an optional target object. Load reads a
 * presence flag and, if it is set, the target, then the inherited fields. HasRef checks references
 * through that target.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class CyberOnSelectSkillDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData target;
		/// <summary>
		/// target stays null on a new instance until Load finds the flag set.
		/// </summary>
		public CyberOnSelectSkillDescriptor() {}
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, target); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isTarget = reader.ReadBoolean();
			if(isTarget){
				target = (ObjectData)MetaFactory.Create(10436); 
				target.Load(reader); 
			}
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10168; } 
	}
}
