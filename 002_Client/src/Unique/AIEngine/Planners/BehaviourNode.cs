/*
 * Gives a node at most one DecorateNode child and keeps that child's parent link in step.
 * Assigning child, through the property or through SetChild, detaches the old child's parent and
 * points the new child back at this node.
 */
namespace Unique.AIEngine.Planners
{
    public abstract class BehaviourNode : NodeBase
    {
        private DecorateNode _child;

        public override bool HasChildNode()
        {
            return child != null;
        }

        public override bool RemoveChild(NodeBase child_)
        {
            // Only clears the link when the argument is the current child. The setter then resets
            // that child's parent to null.
            if (child_ != null && this.child == child_)
            {
                child = null;
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            return  GetType().Name;
        }

        public BehaviourNode SetChild(DecorateNode child_)
        {
            child = child_;
            return this;
        }

        public DecorateNode child
        {
            get
            {
                return _child;
            }
            set
            {
                if (_child != null)
                {
                    _child.parent = null;
                }
                _child = value;
                if (_child != null)
                {
                    _child.parent = this;
                }
            }
        }
    }
}
