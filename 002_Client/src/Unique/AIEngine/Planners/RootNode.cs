/*
 * The tree's top node, whose children are combined exactly as a SequenceNode's are.
 */
namespace Unique.AIEngine.Planners
{
    public class RootNode : SequenceNode
    {
        public override string ToString()
        {
            return "RootNode";
        }

    }

}
