/*
 * A decorate node whose children's paths stay separate alternatives in BehaviourTree.
 */
namespace Unique.AIEngine.Planners
{
    public class ParallelNode : DecorateNode
    {
        public override string ToString()
        {
            return "ParallelNode";
        }
    }

}
