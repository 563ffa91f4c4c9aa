/*
 * Defines the planner's action nodes and their equality rules, which BehaviourTree uses to drop
 * repeated actions and repeated paths. The base comparison matches on the template, FSM, state and
 * action indices plus the start flag. Subclasses add their own fields and reject nodes of other
 * types.
 */
using System;

namespace Unique.AIEngine.Planners
{
    public abstract class ActionNode : BehaviourNode
    {
        public int AITemplate;
        public int FSMIndex;
        public int StateIndex;
        public int ActionIndex;
        public bool StartState;
        public int TargetGroup;
        public bool isDone;

        /// <summary>
        /// TargetGroup and isDone are not part of the comparison, and both arguments must be
        /// non-null.
        /// </summary>
        public static bool EqualsHelper(ActionNode x, ActionNode y)
        {
            if (x.AITemplate == y.AITemplate && 
                x.FSMIndex == y.FSMIndex && 
                x.StateIndex == y.StateIndex && 
                x.ActionIndex == y.ActionIndex && 
                x.StartState == y.StartState)
            {
                return true;
            }

            return false;
        }

        public virtual bool Equals(ActionNode other)
        {
            return EqualsHelper(this, other);
        }
    }

    public class DummyGoal : ActionNode
    {
        /// <summary>
        /// Adds nothing to the base comparison, so a DummyGoal equals any ActionNode with matching
        /// indices and start flag, whatever that node's subtype.
        /// </summary>
        public override bool Equals(ActionNode other)
        {
            return base.Equals(other);
        }

        public override string ToString()
        {
            // Yields "DummyGoalEquals DummyGoal", because the base ToString returns the type name.
            return base.ToString() + "Equals DummyGoal";
        }
    }

    public class GroupMonsterGoal : ActionNode
    {
        public int groupID;
        public int difficultyMask;
        public Metadata.GroupMonsterStateDescriptor descriptor;

        public GroupMonsterGoal()
        {
            difficultyMask = -1;
            descriptor = new Metadata.GroupMonsterStateDescriptor();
        }

        public override bool Equals(ActionNode other)
        {
            // A null argument also fails the is test and returns false.
            if (!(other is GroupMonsterGoal))
            {
                return false;
            }
            GroupMonsterGoal gmGoal = other as GroupMonsterGoal;
            // base.Equals checks the shared indices, and then the group ID and difficulty mask
            // must also match. The descriptor is not compared.
            return base.Equals(other) && groupID == gmGoal.groupID && difficultyMask == gmGoal.difficultyMask;
        }

        public override string ToString()
        {
            return "GroupMonster_" + groupID.ToString();
        }
    }

    public class StageUnitGoal : ActionNode
    {
        public Metadata.ObjectMeta meta;
        public Metadata.ObjectData target;
        public int difficultyMask;
        public bool branchAI;

        public StageUnitGoal()
        {
            meta = new Metadata.ObjectMeta();
            difficultyMask = -1;
        }

        public override bool Equals(ActionNode other)
        {
            if (!(other is StageUnitGoal))
            {
                return false;
            }
            StageUnitGoal gmGoal = other as StageUnitGoal;
            // The meta comparison relies on ObjectMeta.Equals. The target and branchAI fields are
            // not compared.
            return base.Equals(other) && meta.Equals(gmGoal.meta) && difficultyMask == gmGoal.difficultyMask;
        }

        public override string ToString()
        {
            return string.Format("Type-{0}_ID-{1}", meta.metaType, meta.id);
        }
    }


}
