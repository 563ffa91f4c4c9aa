/*
 * Parses a boolean formula over numbered variables by recursive descent straight on the string,
 * threading one position through every method by ref. A failing level returns null, and each
 * caller passes the null upward instead of throwing; BuildExpression then requires that only
 * whitespace remains and turns any failure into an Error expression. _Accept skips whitespace
 * before every token, so spacing is free.
 */
using System;

namespace Unique.Expression2
{
    /// <summary>
    /// Builds a VariableExpression from text such as "1 &amp;&amp; (2 || !3)": numbers are variable keys,
    /// with ! (or not) over &amp;&amp; (or and) over || (or or), and parentheses. The result is always a
    /// VariableExpression; a lone variable is wrapped with kNoOp, and text that does not parse
    /// gives one with Error set.
    /// </summary>
    public static class Parser
    {
        public static IVariableExpression BuildExpression(string text)
        {
            // Null is handled as empty text.
            text = text ?? string.Empty;
            int position = 0;
            IVariableExpression result = _ParseOr(text, ref position);
            // Trailing whitespace is skipped so only real leftovers, such as the ")" in "1 && 2)",
            // make position differ from the length.
            _SkipSpace(text, ref position);
            if (result == null || position != text.Length)
                return new VariableExpression { Error = true };
            // "7" gives kNoOp over Variable 7, while "!7" already returns a VariableExpression and
            // is kept as it is.
            return result as VariableExpression ?? new VariableExpression { Expression1 = result, Operator = OperatorType.kNoOp };
        }

        private static void _SkipSpace(string text, ref int position)
        {
            while (position < text.Length && char.IsWhiteSpace(text[position]))
                position++;
        }

        private static bool _Accept(string text, ref int position, string symbol, string word)
        {
            _SkipSpace(text, ref position);
            if (string.CompareOrdinal(text, position, symbol, 0, symbol.Length) == 0)
            {
                position += symbol.Length;
                return true;
            }
            // The keyword form matches case-insensitively and only when no letter or digit
            // follows, so "order" is not read as "or" followed by "der".
            if (position + word.Length <= text.Length
                && string.Compare(text, position, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (position + word.Length == text.Length || !char.IsLetterOrDigit(text[position + word.Length])))
            {
                position += word.Length;
                return true;
            }
            return false;
        }

        private static IVariableExpression _ParseOr(string text, ref int position)
        {
            IVariableExpression left = _ParseAnd(text, ref position);
            while (left != null && _Accept(text, ref position, "||", "or"))
            {
                IVariableExpression right = _ParseAnd(text, ref position);
                // Once a right operand fails, left becomes null and the loop condition ends the
                // chain.
                left = right == null ? null : new VariableExpression { Expression1 = left, Expression2 = right, Operator = OperatorType.kOrOperator };
            }
            return left;
        }

        private static IVariableExpression _ParseAnd(string text, ref int position)
        {
            IVariableExpression left = _ParseUnary(text, ref position);
            while (left != null && _Accept(text, ref position, "&&", "and"))
            {
                IVariableExpression right = _ParseUnary(text, ref position);
                left = right == null ? null : new VariableExpression { Expression1 = left, Expression2 = right, Operator = OperatorType.kAndOperator };
            }
            return left;
        }

        private static IVariableExpression _ParseUnary(string text, ref int position)
        {
            if (_Accept(text, ref position, "!", "not"))
            {
                IVariableExpression operand = _ParseUnary(text, ref position);
                return operand == null ? null : new VariableExpression { Expression1 = operand, Operator = OperatorType.kNot };
            }
            if (_Accept(text, ref position, "(", "("))
            {
                IVariableExpression inner = _ParseOr(text, ref position);
                // A missing ")" yields null instead of the inner expression, so "(1 && 2" fails.
                return _Accept(text, ref position, ")", ")") ? inner : null;
            }
            int start = position;
            while (position < text.Length && char.IsDigit(text[position]))
                position++;
            // Variables are runs of decimal digits; anything else where an operand is due, such as
            // a letter or the end of the text, gives null.
            if (position == start)
                return null;
            return new Variable(int.Parse(text.Substring(start, position - start)));
        }
    }
}
