/*
 * Compares the fishing manager's remaining hook count with the descriptor's value using the
 * descriptor's operator, and reads the count again on each evaluation.
 */
using UnityEngine;
using Unique;
using Metadata;

namespace Client
{
    public class ConditionRemainFishTimes : Condition<RemainFishTimesDescriptor>
    {
        public ConditionRemainFishTimes ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            int curValue =  FishManager.Instance.getRemainHookTimes ();

            return  _CheckValue(_descriptor.value, _descriptor.op, curValue);
        }

        /// <summary>
        /// The current value is the left operand. Example: 2 remaining hooks against a target of 3
        /// give true for Less and false for NotLess. Unknown operators give false.
        /// </summary>
        private bool _CheckValue(int target, int op, int source)
        {
            switch ((ConditionOP)op)
            {
                case ConditionOP.Greater:
                        {
                            return source > target;
                        }
                case ConditionOP.NotGreater:
                        {
                            return source <= target;
                        }
                case ConditionOP.Less:
                        {
                            return source < target;
                        }
                case ConditionOP.NotLess:
                        {
                            return source >= target;
                        }
                case ConditionOP.Equal:
                        {
                            return source == target;
                        }
                case ConditionOP.NotEqual:
                        {
                            return source != target;
                        }
                default:
                    return false;
            }
        }
    }
}
