/*
 * Holds a condition's settings: one optional target object, a distance and an angle float, a list
 * of object type codes and two integer masks, all read in order from a binary stream. HasRef
 * answers whether a given stage object is referenced, using the target alone.
 */
using System.Collections.Generic;
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
  
	[System.Serializable]
    public sealed class AnyTargetInViewFieldDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData target;
		public bool useSelf;
		public float specifyDistance;
		public float specifyAngle_0_1;
		public List<int> objectTypes;
		public int targetTypes;
		public int acceptedMonsterTypeMask;
		/// <summary>
		/// Defaults apply until Load runs: useSelf true, distance 10, angle 1, targetTypes 4, and
		/// the monster mask -1, which has every bit set.
		/// </summary>
		public AnyTargetInViewFieldDescriptor() { target = new ObjectData(); useSelf = true; specifyDistance = 10; specifyAngle_0_1 = 1; objectTypes = new List<int>(); targetTypes = 4; acceptedMonsterTypeMask = -1; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, target); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isTarget = reader.ReadBoolean();
			// If the flag is false, no target bytes follow and target keeps its earlier value,
			// which is the constructor's empty ObjectData on a new instance.
			if(isTarget){
				target = (ObjectData)MetaFactory.Create(10436); 
				target.Load(reader); 
			}
			useSelf = reader.ReadBoolean(); 
			specifyDistance = reader.ReadSingle(); 
			specifyAngle_0_1 = reader.ReadSingle(); 
			int objectTypesCount = reader.ReadInt32(); 
			// The existing list is cleared and reused, so a reload replaces its contents instead
			// of appending to them.
			if(objectTypes == null)
				 objectTypes = new List<int>(objectTypesCount); 
			else 
				 objectTypes.Clear(); 
			for(int i = 0;i < objectTypesCount;i++ ){
				objectTypes.Add(0); 
				objectTypes[i] = reader.ReadInt32(); 
			 }
			targetTypes = reader.ReadInt32(); 
			acceptedMonsterTypeMask = reader.ReadInt32(); 
			// The inherited fields come after all of this type's own fields; every descriptor in
			// these files ends its Load with these three reads in this order.
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10044; } 
	}
}
