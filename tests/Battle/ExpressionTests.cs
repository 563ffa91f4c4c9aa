/*
 * Exercises the two expression parsers. Unique.Expression parses arithmetic and comparisons over
 * named float variables and yields a boolean expression or something else. Unique.Expression2
 * joins integer condition ids with &&, || and ! into a VariableExpression tree that carries an
 * Error flag. Stats and Conditions are the variable providers each tree reads when GetValue is
 * called.
 */
using System.Collections.Generic;
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// The condition expressions as passive skills (Unique.Expression) and AI triggers and
    /// BehaviourTreeCreator (Unique.Expression2) build and evaluate them.
    /// </summary>
    public class ExpressionTests
    {
        class Stats : Unique.Expression.IVariableProvider
        {
            public readonly Dictionary<string, float> Values = new Dictionary<string, float>();
            /// <summary>
            /// The dictionary indexer throws KeyNotFoundException for a name that was never set, so
            /// the test sets all three names first.
            /// </summary>
            public float GetVariableValue(string key) { return Values[key]; }
        }

        class Conditions : Unique.Expression2.IVariableProvider
        {
            public readonly HashSet<int> True = new HashSet<int>();
            /// <summary>
            /// An id is true only after it has been added to True; any other id reads as false.
            /// </summary>
            public bool GetVariableValue(int key) { return True.Contains(key); }
        }

        [Fact]
        public void PassiveConditionReadsTheCastersVariables()
        {
            // The as cast yields null when the parse result is not a boolean expression, which the
            // next test relies on.
            var condition = Unique.Expression.Parser.BuildExpression("HEALTH_POINT < MAX_HEALTH_POINT * 0.3 && !(MOVE_SPEED > 5)")
                as Unique.Expression.IBooleanExpression;
            var caster = new Stats();
            caster.Values["HEALTH_POINT"] = 20f;
            caster.Values["MAX_HEALTH_POINT"] = 100f;
            caster.Values["MOVE_SPEED"] = 4f;

            // 20 < 100 * 0.3 = 30 holds and 4 > 5 does not, so its negation is true: the whole
            // expression is true.
            Assert.True(condition.GetValue(caster));
            caster.Values["HEALTH_POINT"] = 40f;
            // 40 < 30 fails, so the && is false.
            Assert.False(condition.GetValue(caster));
            caster.Values["HEALTH_POINT"] = 20f;
            caster.Values["MOVE_SPEED"] = 6f;
            // 6 > 5 holds, so the negated part is false.
            Assert.False(condition.GetValue(caster));
        }

        [Fact]
        public void ArithmeticOrBrokenConditionIsNoBooleanExpression()
        {
            // PassiveSkill treats a condition that is not a boolean expression as always true.
            Assert.Null(Unique.Expression.Parser.BuildExpression("HEALTH_POINT * 2") as Unique.Expression.IBooleanExpression);
            // An incomplete comparison or an unclosed parenthesis also gives no boolean
            // expression.
            Assert.Null(Unique.Expression.Parser.BuildExpression("HEALTH_POINT <") as Unique.Expression.IBooleanExpression);
            Assert.Null(Unique.Expression.Parser.BuildExpression("(HEALTH_POINT > 1") as Unique.Expression.IBooleanExpression);
        }

        [Fact]
        public void TriggerExpressionJoinsConditionIds()
        {
            // && is at the root, with variable 1 on the left and the || subtree on the right.
            var expression = Unique.Expression2.Parser.BuildExpression("1 && (2 || !3)") as Unique.Expression2.VariableExpression;

            Assert.False(expression.Error);
            Assert.Equal(Unique.Expression2.OperatorType.kAndOperator, expression.Operator);
            Assert.Equal(1, (expression.Expression1 as Unique.Expression2.Variable).Key);
            Assert.Equal(Unique.Expression2.OperatorType.kOrOperator, (expression.Expression2 as Unique.Expression2.VariableExpression).Operator);

            var conditions = new Conditions();
            conditions.True.Add(1);
            // With only 1 true: 2 is false but !3 is true, so 1 && true is true.
            Assert.True(expression.GetValue(conditions));
            conditions.True.Add(3);
            // With 3 also true, both 2 and !3 are false, so the || fails.
            Assert.False(expression.GetValue(conditions));
            conditions.True.Add(2);
            // Adding 2 makes the || true again.
            Assert.True(expression.GetValue(conditions));
        }

        [Fact]
        public void LoneIdIsWrappedAndBrokenTextIsAnError()
        {
            // A lone id still comes back as a VariableExpression, with kNoOp and the id in
            // Expression1.
            var single = Unique.Expression2.Parser.BuildExpression("7") as Unique.Expression2.VariableExpression;
            Assert.Equal(Unique.Expression2.OperatorType.kNoOp, single.Operator);
            Assert.Equal(7, (single.Expression1 as Unique.Expression2.Variable).Key);

            var broken = Unique.Expression2.Parser.BuildExpression("1 &&") as Unique.Expression2.VariableExpression;
            Assert.True(broken.Error);
            var conditions = new Conditions();
            conditions.True.Add(1);
            // The broken expression reads false even though condition 1 is true.
            Assert.False(broken.GetValue(conditions));
        }
    }
}
