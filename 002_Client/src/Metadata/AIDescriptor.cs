/*
 * Root of an AI state machine loaded from a binary reader. It holds one normal sub-FSM and an
 * indexed list of special sub-FSMs, and its lookups walk sub-FSM, state, actor and action by
 * index. Each lookup step returns null when an index is past the end or an intermediate entry is
 * missing, so callers get null instead of an exception for those cases.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
	public sealed class AIDescriptor : ILoadable, IMetadata
	{
		public AISubFSMDescriptor normalAI;
		public List<AISubFSMDescriptor> specialAI;
		public AIDescriptor()
		{
			this.normalAI = new AISubFSMDescriptor();
			this.specialAI = new List<AISubFSMDescriptor>();
		}
		/// <summary>
		/// A false presence flag leaves normalAI as whatever instance it already holds; from the
		/// constructor, that is an empty default instance.
		/// </summary>
		public void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.normalAI = (AISubFSMDescriptor)MetaFactory.Create(10023);
				this.normalAI.Load(reader);
			}
			int specialAICount = reader.ReadInt32();
			if (this.specialAI == null)
			{
				this.specialAI = new List<AISubFSMDescriptor>(specialAICount);
			}
			else
			{
				this.specialAI.Clear();
			}
			for (int i = 0; i < specialAICount; i++)
			{
				// A null placeholder is added first so that special FSM indexes match their
				// positions in the stream, even for absent entries.
				this.specialAI.Add(null);
				if (reader.ReadBoolean())
				{
					this.specialAI[i] = (AISubFSMDescriptor)MetaFactory.Create(10023);
					this.specialAI[i].Load(reader);
				}
			}
		}
		public ushort GetMetadataType()
		{
			return 10021;
		}
		/// <summary>
		/// Any negative index selects the normal FSM. Indexes from 0 up to Count - 1 select a
		/// special FSM, which may be null, and larger indexes return null.
		/// </summary>
		public AISubFSMDescriptor GetFSM(int fsmIndex)
		{
			if (fsmIndex < 0)
			{
				return this.normalAI;
			}
			if (fsmIndex < this.specialAI.Count)
			{
				return this.specialAI[fsmIndex];
			}
			return null;
		}
		public AIStateDescriptor GetState(int fsmIndex, int stateIndex)
		{
			AISubFSMDescriptor fSM = this.GetFSM(fsmIndex);
			if (fSM != null && stateIndex < fSM.states.Count)
			{
				return fSM.states[stateIndex];
			}
			return null;
		}
		public ActorData GetActor(int fsmIndex, int stateIndex, int actorIndex)
		{
			AIStateDescriptor state = this.GetState(fsmIndex, stateIndex);
			if (state != null && actorIndex < state.actorData.Count)
			{
				return state.actorData[actorIndex];
			}
			return null;
		}
		/// <summary>
		/// For example, GetAction(-1, 0, 2, 1) resolves to
		/// normalAI.states[0].actorData[2].actions[1], or null if any link along the way is
		/// missing.
		/// </summary>
		public ActionDescriptor GetAction(int fsmIndex, int stateIndex, int actorIndex, int actionIndex)
		{
			ActorData actor = this.GetActor(fsmIndex, stateIndex, actorIndex);
			if (actor != null && actionIndex < actor.actions.Count)
			{
				return actor.actions[actionIndex];
			}
			return null;
		}
	}
}
