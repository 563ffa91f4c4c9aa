/*
 * Describes a target state: a state kind, an array of AIChangeTarget entries, a combined condition
 * block and a list of conditions, read from a binary stream in that order.
 */
using System.Collections.Generic;

using UnityEngine;
using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// 怪物的状态描述
	/// </summary>
	public sealed class TargetStateDescriptor : ILoadable, IMetadata
	{
		public int targetStateType = -1;
		public AIChangeTarget[] targetStates = new AIChangeTarget[0];
		public ComplexConditionData complexConditionData = new ComplexConditionData();
		public List<ConditionDescriptor> conditions = new List<ConditionDescriptor>();
		
		public void Load(IOctetsReader reader)
		{
			// Array slots and list entries whose presence flag is false stay null; each condition
			// reads its own UInt16 factory code, so it can be any ConditionDescriptor subclass.
			// When the complex-condition flag is false, the existing object is kept.
			this.targetStateType = reader.ReadInt32();
			this.targetStates = new AIChangeTarget[reader.ReadInt32()];
			for(int i = 0; i < targetStates.Length; i++)
			{
				if(reader.ReadBoolean())
				{
					targetStates[i] = (AIChangeTarget) MetaFactory.Create(10020);
					targetStates[i].Load(reader);
				}
			}

			if(reader.ReadBoolean())
			{
				this.complexConditionData = (ComplexConditionData) MetaFactory.Create(10145);
				this.complexConditionData.Load(reader);
			}

			int count;
			count = reader.ReadInt32();
			if(conditions == null)
			{
				conditions = new List<ConditionDescriptor>(count);
			}
			else
			{
				conditions.Clear();
			}

			for(int i = 0; i < count; i++)
			{
				conditions.Add(null);
				if(reader.ReadBoolean())
				{
					conditions[i] = (ConditionDescriptor) MetaFactory.Create(reader.ReadUInt16());
					conditions[i].Load(reader);
				}
			}
		}

		public ushort GetMetadataType()
		{
			return 10709;
		}
	}
}
