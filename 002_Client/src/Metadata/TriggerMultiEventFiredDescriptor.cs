/*
 * Describes a condition over a list of events combined by an EventResultOp, in the same layout as
 * MultiEventFiredDescriptor but with its own type code. Load rebuilds the list from a count with
 * one presence flag per slot, then reads the operator and the inherited fields. HasRef reports a
 * reference when any loaded event's source refers to the given object.
 */
using System.Collections.Generic;
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
  
	[System.Serializable]
    public sealed class TriggerMultiEventFiredDescriptor : ConditionDescriptor, ILoadable
	{
		public List<EventData> events;
		public EventResultOp op;
		public TriggerMultiEventFiredDescriptor() { events = new List<EventData>(); }
		/// <summary>
		/// Returns at the first event whose source matches. An empty list gives false.
		/// </summary>
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){
            for (int i = 0; i < events.Count; i++) {
                // An entry left null by Load has no event source and is skipped.
                if (events[i] == null) continue;
                var ret = _HasRef(meta, stageTemplate, events[i].eventSource);
                if (ret) {
                    return true;
                }
            }
            return false;
        }
		
		public override void Load(IOctetsReader reader)
		{
			int eventsCount = reader.ReadInt32(); 
			if(events == null)
				 events = new List<EventData>(eventsCount); 
			else 
				 events.Clear(); 
			for(int i = 0;i < eventsCount;i++ ){
				// The null placeholder keeps index i valid even when no event follows. Flags false
				// then true give [null, event].
				events.Add(null); 
				bool isEvents = reader.ReadBoolean();
				if(isEvents){
					events[i] = (EventData)MetaFactory.Create(10231); 
					events[i].Load(reader); 
				}
			 }
			// The operator follows the whole list, so every entry must be read before it.
			op = (EventResultOp)reader.ReadUInt16(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10742; } 
	}
}
