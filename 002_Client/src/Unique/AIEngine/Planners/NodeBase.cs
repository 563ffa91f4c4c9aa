/*
 * Root of all planner nodes: a parent link plus abstract queries about children.
 */
namespace Unique.AIEngine.Planners
{
    public abstract class NodeBase
    {
        public NodeBase parent;

        abstract public bool HasChildNode();

        abstract public bool RemoveChild(NodeBase child);
    }
}
