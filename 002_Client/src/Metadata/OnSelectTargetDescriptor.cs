/*
 * Describes a condition with a search cooldown, an oldMainTargetFirst flag and two optional
 * parameter objects, SearchTargetData and SelectTargetData. Load reads the cooldown and the flag,
 * then each parameter behind its own presence flag, then the inherited fields. HasRef returns
 * false.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class OnSelectTargetDescriptor : ConditionDescriptor, ILoadable
	{
		public float searchCooldown;
		public bool oldMainTargetFirst;
		public SearchTargetData searchParameter;
		public SelectTargetData selectParameter;
		/// <summary>
		/// Both parameter objects are created here, so a false presence flag in Load still leaves a
		/// usable default instance in each field.
		/// </summary>
		public OnSelectTargetDescriptor() { searchCooldown = 1.0f; searchParameter = new SearchTargetData(); selectParameter = new SelectTargetData(); }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return false; }
		
		public override void Load(IOctetsReader reader)
		{
			searchCooldown = reader.ReadSingle(); 
			oldMainTargetFirst = reader.ReadBoolean(); 
			// Each parameter object has its own presence flag, so the stream must follow the exact
			// order: flag, body, flag, body.
			bool isSearchParameter = reader.ReadBoolean();
			if(isSearchParameter){
				searchParameter = (SearchTargetData)MetaFactory.Create(10612); 
				searchParameter.Load(reader); 
			}
			bool isSelectParameter = reader.ReadBoolean();
			if(isSelectParameter){
				selectParameter = (SelectTargetData)MetaFactory.Create(10619); 
				selectParameter.Load(reader); 
			}
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10459; } 
	}
}
