/*
 * Walks the AI template with the given ID and lazily yields one record per non-null action, going
 * down through sub-FSM, state, actor and action. The normal FSM is put at index 0 of a combined
 * list, with the special FSMs after it, so fsmIndex 0 is the normal one. Null entries at any level
 * are skipped, and skipping them does not shift the indices of the entries beside them.
 */
using System.Collections;
using System.Collections.Generic;

namespace Metadata
{
    public static class AIActionDescriptorTraversalAid
    {
        public class AIActionInfo
        {
            public int stateIndex;
            public int fsmIndex;
            public int actionIndex;
            public AISubFSMDescriptor fsm;
            public AIStateDescriptor state;
            public ActionDescriptor action;
            public ObjectData actor;
        }
        /// <summary>
        /// Returns an iterator, not a list, so the template is looked up only on the first
        /// MoveNext. An unknown template ID yields an empty sequence.
        /// </summary>
        public static IEnumerator<AIActionInfo> ForeachAIAction(int AITemplateID)
        {
            AITemplate ait = Metadata.MetadataManager.Instance.GetTemplate<AITemplate>(AITemplateID);
            if (ait != null)
            {
                List<AISubFSMDescriptor> subFSMList = new List<AISubFSMDescriptor>();
                // The normal AI is added first so that it gets fsmIndex 0, and the special list's
                // entries follow from index 1.
                subFSMList.Add(ait.descriptor.normalAI);
                subFSMList.AddRange(ait.descriptor.specialAI);
                for (int fsmIndex = 0; fsmIndex < subFSMList.Count; ++fsmIndex)
                {
                    AISubFSMDescriptor fsm = subFSMList[fsmIndex];
                    if (fsm == null) continue;
                    for (int stateIndex = 0; stateIndex < fsm.states.Count; ++stateIndex)
                    {
                        AIStateDescriptor state = fsm.states[stateIndex];
                        if (state == null) continue;
                        for (int actorIndex = 0; actorIndex < state.actorData.Count; ++actorIndex)
                        {
                            ActorData actor = state.actorData[actorIndex];
                            if (actor == null) continue;
                            for (int actionIndex = 0; actionIndex < actor.actions.Count; ++actionIndex)
                            {
                                ActionDescriptor action = actor.actions[actionIndex];
                                if (action != null)
                                {
                                    // Each action gets a new record, so callers can keep earlier
                                    // results. The actor's position in actorData is not recorded,
                                    // only its actor object.
                                    AIActionInfo info = new AIActionInfo();
                                    info.stateIndex = stateIndex;
                                    info.fsmIndex = fsmIndex;
                                    info.actionIndex = actionIndex;
                                    info.fsm = fsm;
                                    info.state = state;
                                    info.action = action;
                                    info.actor = actor.actor;
                                    yield return info;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
