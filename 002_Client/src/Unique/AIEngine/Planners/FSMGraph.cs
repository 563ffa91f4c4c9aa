/*
 * Builds a graph of one sub-state-machine's states so that routes between states can be found. The
 * constructor makes one node per state keyed by stateType. It then links nodes along each declared
 * transition and each change-state action, and drops every state the start state cannot reach.
 * Each node keeps outgoing and incoming links, and enumerating a node yields its incoming
 * neighbours. _GetPath therefore searches backward from a destination until it meets the start
 * state's index.
 */
using System.Collections;
using System.Collections.Generic;
using Metadata;

namespace Unique.AIEngine.Planners
{
    public class FSMGraph
    {
        public AISubFSMDescriptor fsmDesc;
        /// <summary>
        /// Keyed by stateType; a later state with the same stateType replaces the earlier one's
        /// node.
        /// </summary>
        private Dictionary<int, FSMGraphNode> _nodes;

        public FSMGraph(AISubFSMDescriptor desc)
        {
            _nodes = new Dictionary<int, FSMGraphNode>();

            fsmDesc = desc;

            // The first pass creates all nodes, so the second pass can link to states that appear
            // later in the list.
            for (int i = 0; i < fsmDesc.states.Count; i++)
            {
                AIStateDescriptor state = fsmDesc.states[i];
                _nodes[state.stateType] = new FSMGraphNode()
                {
                    stateIndex = i,
                    stateDesc = state,
                    startState = desc.startStateIndex == i
                };
            }

            for (int i = 0; i < fsmDesc.states.Count; i++)
            {
                AIStateDescriptor state = fsmDesc.states[i];
                FSMGraphNode fromNode = _nodes[state.stateType];
                for (int j = 0; j < state.targetStates.Count; j++)
                {
                    TargetStateDescriptor targetState = state.targetStates[j];
                    // A transition names several targets in targetStates or, when that array is
                    // empty, a single targetStateType. Either target must be a known state, since
                    // the indexer throws KeyNotFoundException otherwise.
                    if (targetState.targetStates.Length > 0)
                    {
                        for (int ii = 0; ii < targetState.targetStates.Length; ii++)
                        {
                            AIChangeTarget changeTarget = targetState.targetStates[ii];
                            FSMGraphNode toNode = _nodes[changeTarget.newValue];
                            fromNode.AddTransationTo(toNode);
                            // The incoming side also stores the transition descriptor, keeping the
                            // conditions under which this edge is taken.
                            toNode.AddTransationFrom(fromNode, targetState);
                        }
                    }
                    else
                    {
                        FSMGraphNode toNode = _nodes[targetState.targetStateType];
                        fromNode.AddTransationTo(toNode);
                        toNode.AddTransationFrom(fromNode, targetState);
                    }
                }

                for (int j = 0; j < state.actorData.Count; j++)
                {
                    ActorData actorData = state.actorData[j];
                    for (int z = 0; z < actorData.actions.Count; z++)
                    {
                        ActionDescriptor action = actorData.actions[z];
                        // Change-state actions add a second kind of edge; unlike transitions,
                        // their targets that are not known states are skipped.
                        if (action is ChangeAIStateDescriptor)
                        {
                            ChangeAIStateDescriptor changeAiAction = action as ChangeAIStateDescriptor;
                            // 切换状态的动作
                            if (changeAiAction.targetStates.Length > 0)
                            {
                                for (int ii = 0; ii < changeAiAction.targetStates.Length; ii++)
                                {
                                    AIChangeTarget changeTarget = changeAiAction.targetStates[ii];
                                    if (_nodes.ContainsKey(changeTarget.newValue)) //容错
                                    {
                                        FSMGraphNode toNode = _nodes[changeTarget.newValue];
                                        fromNode.AddActionTo(toNode);
                                        toNode.AddActionFrom(fromNode);
                                    }

                                }
                            }
                            else if (_nodes.ContainsKey(changeAiAction.targetStateType))
                            {
                                FSMGraphNode toNode = _nodes[changeAiAction.targetStateType];
                                fromNode.AddActionTo(toNode);
                                toNode.AddActionFrom(fromNode);
                            }
                        }
                    }
                }

            }

            //剔除从startState不到达的节点
            var list = new List<int>();
            // Reused for each state and cleared before each search, because _GetPath marks visited
            // nodes in it.
            List<int> checkedNodes = new List<int>();
            for (int i = 0; i < fsmDesc.states.Count; i++)
            {
                if (i == fsmDesc.startStateIndex)
                {
                    continue;
                }

                checkedNodes.Clear();
                // A null path asks only whether the start state reaches this node, without
                // collecting the route.
                if (_GetPath(fsmDesc.startStateIndex, _nodes[fsmDesc.states[i].stateType], null, checkedNodes) == false)
                {
                    list.Add(fsmDesc.states[i].stateType);
                }
            }

            //剔除无效节点
            for (int i = 0; i < list.Count; i++)
            {
                int stateType = list[i];
                FSMGraphNode node = _nodes[stateType];
                // Unlinks the node from every node, other doomed ones included, so no surviving
                // node keeps a reference to a removed one.
                foreach (FSMGraphNode iter in _nodes.Values)
                {
                    iter.RemoveNode(node);
                }
            }

            // Dictionary removal needs a separate loop, because the loop above enumerates
            // _nodes.Values and a Dictionary cannot change while being enumerated.
            for (int i = 0; i < list.Count; i++)
            {
                int stateType = list[i];
                _nodes.Remove(stateType);
            }
        }

        /// <summary>
        /// Returns null for an unknown or removed state type instead of throwing.
        /// </summary>
        public FSMGraphNode GetNode(int stateType)
        {
            FSMGraphNode graphNode;
            _nodes.TryGetValue(stateType, out graphNode);
            return graphNode;
        }

        /// <summary>
        /// The start is an index into fsmDesc.states, while the destination is a stateType; an
        /// unknown destination makes the indexer throw KeyNotFoundException. The returned list runs
        /// from start to destination and is empty when no route exists.
        /// </summary>
        public List<FSMGraphNode> GetPath(int startStateIndex, int destStateType)
        {
            List<FSMGraphNode> path = new List<FSMGraphNode>();
            List<int> checkedNodes = new List<int>();
            _GetPath(startStateIndex, _nodes[destStateType], path, checkedNodes);
            return path;
        }

        /// <summary>
        /// Depth-first search backward over incoming links. Nodes are appended only as the
        /// recursion unwinds, so the start node comes first and parentNode last: for edges A to B
        /// and B to C, start A and destination C, the list is A, B, C. checkedNodes blocks cycles
        /// and repeat visits by stateIndex.
        /// </summary>
        private bool _GetPath(int startStateIndex, FSMGraphNode parentNode, List<FSMGraphNode> path, List<int> checkedNodes)
        {
            if (checkedNodes.Contains(parentNode.stateIndex))
            {
                return false;
            }

            checkedNodes.Add(parentNode.stateIndex);

            if (parentNode.stateIndex == startStateIndex)
            {
                if (path != null)
                    path.Add(parentNode);
                return true;
            }

            foreach (var child in parentNode)
            {
                bool ret = _GetPath(startStateIndex, child, path, checkedNodes);
                if (ret)
                {
                    if (path != null)
                        path.Add(parentNode);
                    return true;
                }
            }

            return false;
        }
    }

	/// <summary>
	/// One state in the graph. transationFrom and fromConditions are parallel lists: entry i of
	/// fromConditions holds every transition descriptor leading from transationFrom[i] into this
	/// node. _version counts link additions so that a live Enumerator can detect them.
	/// </summary>
	public class FSMGraphNode : IEnumerable<FSMGraphNode>
    {
        public AIStateDescriptor stateDesc;
        public int stateIndex;
        public bool startState;
        public List<FSMGraphNode> transationFrom;
        public List<List<TargetStateDescriptor>> fromConditions;
        public List<FSMGraphNode> transationTo;
        public List<FSMGraphNode> actionFrom;
        public List<FSMGraphNode> actionTo;

        private int _version;

        public FSMGraphNode()
        {
            transationFrom = new List<FSMGraphNode>();
            fromConditions = new List<List<TargetStateDescriptor>>();
            transationTo = new List<FSMGraphNode>();
            actionFrom = new List<FSMGraphNode>();
            actionTo = new List<FSMGraphNode>();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(this);
        }

        /// <summary>
        /// A new predecessor is appended together with a fresh condition list at the same index. A
        /// known predecessor only gains the descriptor if it is not already there. Returns false
        /// only when nothing changed.
        /// </summary>
        public bool AddTransationFrom(FSMGraphNode node, TargetStateDescriptor targetState)
        {
            int index = _AddNode(transationFrom, node);
            if (index == -1)
            {
                var conditions = new List<TargetStateDescriptor>();
                conditions.Add(targetState);
                fromConditions.Add(conditions);
                _version++;
                return true;
            }

            var conditionList = fromConditions[index];
            if (conditionList.Contains(targetState) == false)
            {
                _version++;
                conditionList.Add(targetState);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the condition list at the same index as the predecessor, keeping the two lists
        /// aligned; the other lists drop the node by reference.
        /// </summary>
        public void RemoveNode(FSMGraphNode node)
        {
            int index = transationFrom.IndexOf(node);
            if (index != -1)
            {
                transationFrom.RemoveAt(index);
                fromConditions.RemoveAt(index);
            }

            transationTo.Remove(node);
            actionFrom.Remove(node);
            actionTo.Remove(node);
        }

        public bool IsolatedNode
        {
            get
            {
                return transationFrom.Count == 0
                    && fromConditions.Count == 0
                    && transationTo.Count == 0
                    && actionFrom.Count == 0
                    && actionTo.Count == 0;
            }
        }

        public bool AddTransationTo(FSMGraphNode node)
        {
            int index = _AddNode(transationTo, node);
            if (index == -1)
            {
                _version++;
                return true;
            }

            return false;
        }

        public bool AddActionFrom(FSMGraphNode node)
        {
            int index = _AddNode(actionFrom, node);
            if (index == -1)
            {
                _version++;
                return true;
            }

            return false;
        }

        public bool AddActionTo(FSMGraphNode node)
        {
            int index = _AddNode(actionTo, node);
            if (index == -1)
            {
                _version++;
                return true;
            }

            return false;
        }

        public IEnumerator<FSMGraphNode> GetEnumerator()
        {
            return new Enumerator(this);
        }

        /// <summary>
        /// Duplicates are detected by stateIndex rather than by reference. Returns the existing
        /// position, or appends and returns -1, which callers read as a change.
        /// </summary>
        private static int _AddNode(List<FSMGraphNode> container, FSMGraphNode node)
        {
            for (int i = 0; i < container.Count; i++)
            {
                if (container[i].stateIndex == node.stateIndex)
                {
                    return i;
                }
            }

            container.Add(node);
            return -1;
        }

        /// <summary>
        /// Yields incoming neighbours only: all transationFrom entries, then all actionFrom
        /// entries, so a node in both lists comes out twice.
        /// </summary>
        public struct Enumerator : IEnumerator<FSMGraphNode>
        {
            private FSMGraphNode _container;
            private int _version;
            private int _transationFromIndex;
            private int _actionFromIndex;
            private FSMGraphNode _current;

            internal Enumerator(FSMGraphNode node)
            {
                _container = node;
                _version = node._version;
                _transationFromIndex = 0;
                _actionFromIndex = 0;
                _current = null;
            }

            object IEnumerator.Current
            {
                get { return _current; }
            }

            public void Dispose()
            {
                _container = null;
                _version = int.MinValue;
                _transationFromIndex = int.MinValue;
                _actionFromIndex = int.MinValue;
            }

            public FSMGraphNode Current
            {
                get { return _current; }
            }

            public bool MoveNext()
            {
                // Any link added since the enumerator was created makes MoveNext throw
                // InvalidOperationException.
                if (_version != _container._version)
                {
                    throw new System.InvalidOperationException();
                }

                if (_transationFromIndex >= 0 && _transationFromIndex < _container.transationFrom.Count)
                {
                    _current = _container.transationFrom[_transationFromIndex];
                    _transationFromIndex++;
                    return true;
                }
                else if (_actionFromIndex >= 0 && _actionFromIndex < _container.actionFrom.Count)
                {
                    _current = _container.actionFrom[_actionFromIndex];
                    _actionFromIndex++;
                    return true;
                }

                _current = null;
                return false;
            }

            /// <summary>
            /// Restarts both lists but keeps the captured version, so additions made since creation
            /// still make MoveNext throw.
            /// </summary>
            public void Reset()
            {
                _transationFromIndex = 0;
                _actionFromIndex = 0;
                _current = null;
            }
        }
    }
}
