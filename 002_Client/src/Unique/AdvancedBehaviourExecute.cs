/*
 * Runs the actions listed in a state descriptor. Each ActorData names an actor, resolved through
 * the context's sub-machine, and every action in its list is sent to that actor together with the
 * same BehaviourContext.
 */
using System.Collections.Generic;
using Metadata;

namespace Unique
{
    public class AdvancedBehaviourExecute
    {
        private readonly List<ActorData> _actors;
        private readonly BehaviourContext _context;

        public AdvancedBehaviourExecute(List<ActorData> actors, BehaviourContext context)
        {
            _actors = actors;
            _context = context;
        }

        #region Interface
        public void DoActions()
        {          
            for (int i = 0; i < _actors.Count; ++i)
            {
                var e = _actors[i];
                IActor actor = _context.subFSM.GetActor(e.actor);


                for (int j = 0; j < e.actions.Count; ++j)
                {
                    var f = e.actions[j];

                    if (AI_TopFSM.DebugMode && actor != null)
                    {

                        AI_TopFSM.Log(
                            "AI执行自身行为：对象" + actor.GetObjectData().id
                            + "行为：" + f.GetType().Name,
                            actor.GetObjectData());
                    }

                    // A missing actor is reported once per action and the loop moves on, so one
                    // actor that cannot be found does not stop the other entries.
                    if (actor == null)
                    {
                        Console.Error.WriteLine("AI执行自身行为时，找不到AI单位 " + e.actor.GetDebugString());
                    }
                    else
                    {
                        actor.DoAction(new ActionParameter(f, _context));
                    }
                   
                }
            }
        }
        #endregion
    }
}
