/*
 * Describes a condition on one target, the integer fields career, strategy and value, a list of
 * skill IDs, and __editorNpcTemplate. Load reads them in declaration order and refills the list
 * from a count; HasRef checks references through the target.
 */
using System.Collections.Generic;
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
  
	[System.Serializable]
    public sealed class CheckSkillDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData target;
		public int career;
		public int strategy;
		public int value;
		public List<int> skillIDContainer;
		public int __editorNpcTemplate;
		/// <summary>
		/// target is left null, career starts at 1 and __editorNpcTemplate starts at -1 until Load
		/// replaces them.
		/// </summary>
		public CheckSkillDescriptor() { career = 1; skillIDContainer = new List<int>(); __editorNpcTemplate = -1; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, target); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isTarget = reader.ReadBoolean();
			if(isTarget){
				target = (ObjectData)MetaFactory.Create(10436); 
				target.Load(reader); 
			}
			career = reader.ReadInt32(); 
			strategy = reader.ReadInt32(); 
			value = reader.ReadInt32(); 
			// A count of 0 or below leaves the reused list empty, because the loop body never
			// runs.
			int skillIDContainerCount = reader.ReadInt32(); 
			if(skillIDContainer == null)
				 skillIDContainer = new List<int>(skillIDContainerCount); 
			else 
				 skillIDContainer.Clear(); 
			for(int i = 0;i < skillIDContainerCount;i++ ){
				// The Add puts a slot at index i, which the next line overwrites with the value
				// read.
				skillIDContainer.Add(0); 
				skillIDContainer[i] = reader.ReadInt32(); 
			 }
			// __editorNpcTemplate sits between the skill list and the inherited fields, so it must
			// keep this position for later reads to line up.
			__editorNpcTemplate = reader.ReadInt32(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10109; } 
	}
}
