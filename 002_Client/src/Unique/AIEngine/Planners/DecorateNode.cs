/*
 * Base for nodes with an ordered child list that is created on the first Add. Add skips a node
 * that already matches and sets the parent of each node it adds. A null or empty list counts as no
 * children.
 */
using System;
using System.Collections.Generic;

namespace Unique.AIEngine.Planners
{
    public abstract class DecorateNode : NodeBase
    {
        public List<NodeBase> children;

        public override bool HasChildNode()
        {
            return children != null && children.Count > 0;
        }

        public override bool RemoveChild(NodeBase child_)
        {
            return child_ != null && HasChildNode() && children.Remove(child_);
        }

        public DecorateNode Add(NodeBase node)
        {
            if (children == null)
            {
                children = new List<NodeBase>();
            }

            for (int i = 0; i < children.Count; i++)
            {
                // node is typed NodeBase, so this call binds to object.Equals, which compares by
                // reference for the node types defined here.
                if (children[i].Equals(node))
                {
                    return this;
                }
            }
            children.Add(node);
            node.parent = this;
            return this;
        }

    }
}
