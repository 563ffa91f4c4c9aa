/*
 * A decorate node whose children's paths BehaviourTree combines in child order.
 */
namespace Unique.AIEngine.Planners
{
    public class SequenceNode : DecorateNode
    {
        public override string ToString()
        {
            return "SequenceNode";
        }
    }
}
