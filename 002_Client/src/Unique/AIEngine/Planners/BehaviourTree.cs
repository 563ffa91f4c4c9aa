/*
 * Flattens a tree of planner nodes into a list of alternative action paths. The constructor walks
 * the tree children-first and builds paths upward with _AddNode. It then cuts every child link,
 * keeps only real action nodes, drops repeated actions inside each path, drops repeated paths, and
 * finally drops paths found as a run inside another path. After construction the nodes are
 * reachable only through _paths, which is read via Paths. DumpNode and _IterateTree print a
 * subtree that is still linked, with indentation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Unique.AIEngine.Planners;
using Client;
using Metadata;

namespace Unique.AIEngine.Planners
{
    public class BehaviourTree
    {
        private RootNode _root;
        /// <summary>
        /// Each inner list is one alternative. A subtree's own nodes come before its ancestors, and
        /// a sequence's children appear in child order.
        /// </summary>
        private List<List<NodeBase>> _paths;

        public BehaviourTree(RootNode root)
        {
            _paths = new List<List<NodeBase>>();
            _root = root;
			Stack<NodeBase> q = new Stack<NodeBase>();
			q.Push(_root);
            // Post-order walk: by the time a node reaches _AddNode, every path beneath it already
            // ends at one of its children.
            _GetPath2(_root, _paths);

            StringBuilder strBuilder = new StringBuilder();
            Dump(strBuilder);

            // Cuts every child link on nodes that lie on a path. From here on HasChildNode is
            // false for them, so the paths are the only structure left.
            for (int i = 0; i < _paths.Count; i++)
            {
                List<NodeBase> path = _paths[i];
                for (int j = 0; j < path.Count; j++)
                {
                    NodeBase node = path[j];
                    if (node.HasChildNode())
                    {
                        if (node is BehaviourNode)
                        {
                            (node as BehaviourNode).child = null;
                        }
                        if (node is DecorateNode)
                        {
                            (node as DecorateNode).children = null;
                        }
                    }
                }
            }

            for (int i = 0; i < _paths.Count; i++)
            {
                List<NodeBase> path = _paths[i];
                // Walks backwards so that RemoveAt does not shift entries still to be visited.
                // Keeps only ActionNodes other than DummyGoal, so sequence, parallel and root
                // nodes vanish and a path may end up empty.
                for (int j = path.Count - 1; j >= 0; j--)
                {
                    NodeBase node = path[j];
                    if (!(node is ActionNode) || node is DummyGoal)
                    {
                        path.RemoveAt(j);
                    }
                }
            }
            strBuilder = new StringBuilder();
            strBuilder.Append("初始化行为树 操作模式\n");
            Dump(strBuilder);

            for (int i = 0; i < _paths.Count; i++)
            {

                List<NodeBase> path = _paths[i];
                for (int j = 0; j < path.Count; j++)
                {
                    ActionNode actionNode = path[j] as ActionNode;
                    // Keeps the first occurrence of each action and removes later equal ones. For
                    // example, [GroupMonster_1, GroupMonster_2, GroupMonster_1] with equal first
                    // and last entries becomes [GroupMonster_1, GroupMonster_2]. Equals is
                    // dispatched on the later node's type.
                    for (int h = path.Count - 1; h > j; h--)
                    {
                        ActionNode aNode = path[h] as ActionNode;
                        if (aNode.Equals(actionNode))
                        {
                            path.RemoveAt(h);
                        }
                    }
                }
            }

            strBuilder = new StringBuilder();
            strBuilder.Append("初始化行为树 去重复节点\n");
            Dump(strBuilder);

            // Removes any later path with the same length and pairwise-equal actions, so the
            // earliest copy survives. j runs downward, so a removal at j leaves smaller indices
            // intact.
            for (int i = 0; i < _paths.Count - 1; i++)
            {
                List<NodeBase> pathA = _paths[i];
                for (int j = _paths.Count - 1; j > i; j--)
                {
                    List<NodeBase> pathB = _paths[j];
                    bool bEquals = true;
                    if (pathA.Count != pathB.Count)
                    {
                        bEquals = false;
                    }
                    else
                    {
                        for (int k = 0; k < pathA.Count; k++)
                        {
                            ActionNode a = pathA[k] as ActionNode;
                            ActionNode b = pathB[k] as ActionNode;
                            if (!a.Equals(b))
                            {
                                bEquals = false;
                                break;
                            }
                        }
                    }

                    if (bEquals)
                    {
                        _paths.RemoveAt(j);
                    }
                }
            }

            strBuilder = new StringBuilder();
            strBuilder.Append("初始化行为树 去重复路径\n");
            Dump(strBuilder);


            // Marks paths that appear as a run inside another: index j when path i contains it,
            // and index i when path j contains path i. Marked paths are then removed
            // back-to-front.
            HashSet<int> sameList = new HashSet<int>();
            for (int i = 0; i < _paths.Count; i++)
            {
                if (!sameList.Contains(i))
                {
                    List<NodeBase> a = _paths[i];
                    for (int j = 0; j < _paths.Count; j++)
                    {
                        if (!sameList.Contains(j))
                        {
                            List<NodeBase> b = _paths[j];
                            if (_AContainsB(a, b))
                            {
                                sameList.Add(j);
                            }
                            else if(_AContainsB(b, a))
                            {
                                sameList.Add(i);
                            }
                        }
                    }
                }
            }

            for (int i = _paths.Count - 1; i >= 0; i--)
            {
                if (sameList.Contains(i))
                {
                    _paths.RemoveAt(i);
                }
            }

            strBuilder = new StringBuilder();
            strBuilder.Append("初始化行为树 去包含关系路径\n");
            Dump(strBuilder);
            Console.WriteLine(strBuilder);
        }

        public static void DumpNode(NodeBase target, StringBuilder sb)
        {
            if (target == null)
            {
                return;
            }

            // Counts the target's ancestors so the subtree is indented from its real depth. For
            // example, a node two levels below the root starts with six spaces.
            int depth = 0;
            NodeBase node = target;
            while (node.parent != null)
            {
                node = node.parent;
                depth ++;
            }

            _IterateTree((int level, NodeBase current) =>
            {
                string indent = string.Empty;
                for (int i = 0; i < level; i++)
                {
                    indent += "   ";
                }

                // A BehaviourNode with a child shows 1, a DecorateNode shows its child count, and
                // a node without children shows 0.
                int childrenCount = 0;
                if (current.HasChildNode())
                {
                    if (current is BehaviourNode)
                    {
                        childrenCount = 1;
                    }
                    else
                    {
                        childrenCount = (current as DecorateNode).children.Count;
                    }
                }
                sb.Append(string.Format("{0}{1} -- {2}\n", indent, current.ToString(), childrenCount));
            }, depth, target);
        }

        /// <summary>
        /// Pre-order recursion: the action runs on a node before its children, and depth rises by
        /// one per level. A null node or a null action is skipped.
        /// </summary>
        static private void _IterateTree(System.Action<int, NodeBase> action, int depth,  NodeBase node)
        {
            if (node != null)
            {
                if (action != null)
                {
                    action(depth, node);
                }

                if (node.HasChildNode())
                {

                    if (node is BehaviourNode)
                    {
                        _IterateTree(action, depth + 1, (node as BehaviourNode).child);
                    }
                    else
                    {
                        List<NodeBase> children = (node as DecorateNode).children;
                        foreach (NodeBase child in children)
                        {
                            _IterateTree(action, depth + 1, child);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when pathB occurs as a contiguous run of equal actions inside pathA. For A=[X,Y,Z]
        /// and B=[Y,Z], X≠Y moves i to 1, then Y and Z match and lastCount reaches 2. The same
        /// list, or a longer B, is never contained, while an empty B is contained in any other
        /// path.
        /// </summary>
        static private bool _AContainsB(List<NodeBase> pathA, List<NodeBase> pathB)
        {
            if (pathB == pathA || pathA.Count < pathB.Count)
            {
                return false;
            }

            int lastCount = 0;
            int i = 0;
            int j = 0;
            while (j < pathB.Count && i < pathA.Count)
            {
                ActionNode b = pathB[j] as ActionNode;
                if (b == null)
                {
                    j++;
                }
                else
                {
                    ActionNode a = pathA[i] as ActionNode;
                    if (a == null)
                    {
                        i++;
                    }
                    else
                    {
                        if (a.Equals(b))
                        {
                            int remainA = pathA.Count - 1 - i;
                            int remainB = pathB.Count - 1 - j;

                            // Stops early when the unmatched rest of B is longer than what is left
                            // of A, since B can no longer fit.
                            if (remainB > remainA)
                            {
                                return false;
                            }

                            lastCount++;
                            i++;
                            j++;
                        }
                        else
                        {
                            // A mismatch restarts matching from the start of B at the next
                            // position in A.
                            i += 1;
                            j = 0;
                            lastCount = 0;
                        }
                    }
                }
            }

            return lastCount == pathB.Count;
        }

        static private void _AddNode(NodeBase node, List<List<NodeBase>> paths)
        {
            // A leaf starts a new path holding only itself; this includes a DecorateNode with a
            // null or empty child list.
            if (!node.HasChildNode())
            {
                List<NodeBase> path = new List<NodeBase>();
                path.Add(node);
                paths.Add(path);
            }
            else if (node is DecorateNode)
            {
                DecorateNode decorateNode = node as DecorateNode;
                // A sequence, root included, needs one path through each child, so its paths are
                // every combination of its children's paths.
                if (node is SequenceNode)
                {
                    List<KeyValuePair<NodeBase, List<List<NodeBase>>>> groupList = new List<KeyValuePair<NodeBase, List<List<NodeBase>>>>();
                    for (int i = 0; i < decorateNode.children.Count; ++i)
                    {
                        NodeBase child = decorateNode.children[i];
                        KeyValuePair<NodeBase, List<List<NodeBase>>> kvp = new KeyValuePair<NodeBase, List<List<NodeBase>>>(child, new List<List<NodeBase>>());
                        // Takes out every path ending at this child, and these become the child's
                        // group of alternatives.
                        for (int j = paths.Count - 1; j >= 0; --j)
                        {
                            List<NodeBase> path = paths[j];
                            NodeBase lastNode = path[path.Count - 1];
                            if (lastNode == child)
                            {
                                kvp.Value.Add(path);
                                paths.RemoveAt(j);
                            }
                        }

                        if (kvp.Value.Count > 0)
                        {
                            groupList.Add(kvp);
                        }
                        else
                        {
                            // A child with no path ending at it is logged and left out of the
                            // combination.
                            Console.Error.WriteLine("解析AI%d失败！顺序执行发生错误");
                        }
                    }

                    List<List<NodeBase>> newPaths = new List<List<NodeBase>>();

                    // The number of combinations is the product of the group sizes. With no groups
                    // it stays 1, giving a single path that holds only the sequence node.
                    int maxCount = 1;
                    for (int i = 0; i < groupList.Count; i++)
                    {
                        KeyValuePair<NodeBase, List<List<NodeBase>>> kvp = groupList[i];
                        maxCount *= kvp.Value.Count;
                    }

                    for (int i = 0; i < maxCount; ++i)
                    {
                        newPaths.Add(new List<NodeBase>());
                    }


                    // C is the product of the sizes of the groups already placed, so new path j
                    // takes alternative (j / C) % size from the current group. With a group A of 2
                    // and a group B of 3, A gives A1,A2,A1,A2,A1,A2 and B (C=2) gives
                    // B1,B1,B2,B2,B3,B3, which makes six distinct pairs.
                    int C = 1;
                    for (int i = 0; i < groupList.Count; ++i)
                    {
                        KeyValuePair<NodeBase, List<List<NodeBase>>> kvp = groupList[i];
                        List<List<NodeBase>> childPaths = kvp.Value;
                        for (int j = 0; j < newPaths.Count; j++)
                        {
                            List<NodeBase> newPath = newPaths[j];
                            // AddRange copies node references, so several new paths can draw on
                            // one child path without sharing a list.
                            newPath.AddRange(childPaths[j / C % childPaths.Count]);
                        }

                        C *= childPaths.Count;
                    }

                    for (int i = 0; i < newPaths.Count; ++i)
                    {
                        List<NodeBase> newPath = newPaths[i];
                        newPath.Add(node);
                    }

                    paths.AddRange(newPaths);
                }
                else
                {
                    // Any other decorate node, such as a parallel one, appends itself to every
                    // path ending at any of its children, so those paths stay separate
                    // alternatives.
                    for (int i = 0; i < decorateNode.children.Count; ++i)
                    {
                        NodeBase child = decorateNode.children[i];
                        for (int j = paths.Count - 1; j >= 0; --j)
                        {
                            List<NodeBase> path = paths[j];
                            NodeBase lastNode = path[path.Count - 1];
                            if (lastNode == child)
                            {
                                path.Add(node);
                            }
                        }
                    }
                }
            }
            else 
            {
                // A behaviour node appends itself to each path that ends at its single child.
                BehaviourNode bNode = node as BehaviourNode;
                for (int j = paths.Count - 1; j >= 0; --j)
                {
                    List<NodeBase> path = paths[j];
                    NodeBase lastNode = path[path.Count - 1];
                    if (lastNode == bNode.child)
                    {
                        path.Add(node);
                    }
                }
            }
        }

        public void Dump(StringBuilder sb)
        {
            // Writes the path count, then each non-empty path's length and node names, for example
            // "GroupMonster_3 -> GroupMonster_5 ->  END". Empty paths are counted but not listed.
            sb.AppendLine(_paths.Count.ToString());
            for (int i = 0; i < _paths.Count; i++)
            {
                List<NodeBase> list = _paths[i];
                if (list.Count > 0)
                {
                    sb.AppendFormat("可选集合{0} \n  ", list.Count);
                    for (int j = 0; j < list.Count; j++)
                    {
                        NodeBase nb = list[j];
                        sb.Append(nb.ToString() + " -> ");
                    }
                    sb.AppendLine(" END");
                }

            }
        }

        /// <summary>
        /// 遍历树，生成路径表
        /// </summary>
        private void _GetPath2(NodeBase node, List<List<NodeBase>> paths)
        {
            // Children are visited in list order before _AddNode runs on the node itself, so
            // _AddNode finds paths ending at each child.
            if (node.HasChildNode())
            {
                if (node is BehaviourNode)
                {
                    BehaviourNode bNode = node as BehaviourNode;
                    _GetPath2(bNode.child, _paths);
                }
                else
                {
                    DecorateNode dNode = node as DecorateNode;
                    for (int i = 0; i < dNode.children.Count; ++i)
                    {
                        NodeBase child = dNode.children[i];
                        _GetPath2(child, _paths);
                    }
                }
            }

            _AddNode(node, _paths);
        }

        public List<List<NodeBase>>.Enumerator Paths
        {
            get
            {
                // Each read returns a new enumerator over _paths, and changing the list during
                // enumeration makes it throw.
                return _paths.GetEnumerator();
            }
        }
    }

}
