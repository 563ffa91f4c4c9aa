/*
 * Turns a formula into a tree of nodes that evaluate to floats against an IVariableProvider, with
 * nonzero meaning true and comparisons and logic yielding 1 or 0. State splits the text into
 * tokens once, then one recursive-descent method per precedence level consumes them through a
 * shared position, each calling the next tighter level for its operands. BuildExpression keeps the
 * tree only when every token was consumed and turns a FormatException raised while parsing into
 * null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Unique.Expression
{
    /// <summary>
    /// Builds an expression from text such as "HEALTH_POINT &lt; MAX_HEALTH_POINT * 0.3 &amp;&amp; !(MOVE_SPEED &gt; 5)".
    /// Names are variables read from the provider, numbers are constants; arithmetic (+ - * /),
    /// comparisons (&lt; &lt;= &gt; &gt;= == !=) and logic (&amp;&amp; || !) follow the usual precedence.
    /// Comparisons and logic give an IBooleanExpression; plain arithmetic does not. Empty or
    /// malformed text gives null.
    /// </summary>
    public static class Parser
    {
        public static object BuildExpression(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            try
            {
                var parser = new State(text);
                Node node = parser.ParseOr();
                // ParseOr stops at the first token it cannot use, so leftovers mean malformed
                // text: "a < b < c" parses "a < b" and leaves "< c".
                return parser.AtEnd ? node : null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private abstract class Node
        {
            public abstract float Evaluate(IVariableProvider provider);
        }

        private class Constant : Node
        {
            public float Value;
            public override float Evaluate(IVariableProvider provider) { return Value; }
        }

        private class Variable : Node
        {
            public string Key;
            public override float Evaluate(IVariableProvider provider) { return provider.GetVariableValue(Key); }
        }

        private class Operation : Node
        {
            public string Operator;
            public Node Left;
            public Node Right;

            public override float Evaluate(IVariableProvider provider)
            {
                // The unary ! and neg have a null Right, and && and || read it only when needed,
                // so all four are answered before Right is evaluated; 0 && x never reads x.
                float a = Left.Evaluate(provider);
                switch (Operator)
                {
                    case "&&": return a != 0 && Right.Evaluate(provider) != 0 ? 1 : 0;
                    case "||": return a != 0 || Right.Evaluate(provider) != 0 ? 1 : 0;
                    case "!": return a == 0 ? 1 : 0;
                    case "neg": return -a;
                }
                float b = Right.Evaluate(provider);
                switch (Operator)
                {
                    case "+": return a + b;
                    case "-": return a - b;
                    case "*": return a * b;
                    case "/": return a / b;
                    case "<": return a < b ? 1 : 0;
                    case "<=": return a <= b ? 1 : 0;
                    case ">": return a > b ? 1 : 0;
                    case ">=": return a >= b ? 1 : 0;
                    case "==": return a == b ? 1 : 0;
                    // Only != reaches here; the parser builds no other operator.
                    default: return a != b ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// Used for comparisons and logic; parentheses keep it, as in (a &lt; b), but arithmetic
        /// over it, as in (a &lt; b) + 1, gives a plain Operation.
        /// </summary>
        private class BooleanOperation : Operation, IBooleanExpression
        {
            public bool GetValue(IVariableProvider provider) { return Evaluate(provider) != 0; }
        }

        private class State
        {
            private readonly List<string> _tokens = new List<string>();
            /// <summary>
            /// Index of the next unconsumed token; only Accept and ParseUnary move it, always
            /// forward.
            /// </summary>
            private int _position;

            public State(string text)
            {
                int i = 0;
                while (i < text.Length)
                {
                    char c = text[i];
                    if (char.IsWhiteSpace(c)) { i++; continue; }
                    int start = i;
                    // Letters, digits, '_' and '.' run together, keeping names and decimals whole;
                    // then the six two-character operators are tried, and any other character
                    // stands alone: "HP<=MAX*0.3" gives HP, <=, MAX, *, 0.3.
                    if (char.IsLetterOrDigit(c) || c == '_' || c == '.')
                    {
                        while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.'))
                            i++;
                    }
                    else if (i + 1 < text.Length && Array.IndexOf(new[] { "&&", "||", "<=", ">=", "==", "!=" }, text.Substring(i, 2)) >= 0)
                        i += 2;
                    else
                        i++;
                    _tokens.Add(text.Substring(start, i - start));
                }
            }

            public bool AtEnd { get { return _position == _tokens.Count; } }

            private bool Accept(string token)
            {
                if (_position < _tokens.Count && _tokens[_position] == token)
                {
                    _position++;
                    return true;
                }
                return false;
            }

            private Node Binary(string op, Node left, Node right, bool boolean)
            {
                Operation node = boolean ? new BooleanOperation() : new Operation();
                node.Operator = op;
                node.Left = left;
                node.Right = right;
                return node;
            }

            public Node ParseOr()
            {
                Node node = ParseAnd();
                while (Accept("||"))
                    node = Binary("||", node, ParseAnd(), true);
                return node;
            }

            private Node ParseAnd()
            {
                Node node = ParseComparison();
                while (Accept("&&"))
                    node = Binary("&&", node, ParseComparison(), true);
                return node;
            }

            private Node ParseComparison()
            {
                Node node = ParseSum();
                // At most one comparison is taken, so comparisons do not chain; list order is
                // irrelevant because the tokenizer already keeps <= apart from <.
                foreach (string op in new[] { "<=", ">=", "==", "!=", "<", ">" })
                {
                    if (Accept(op))
                        return Binary(op, node, ParseSum(), true);
                }
                return node;
            }

            private Node ParseSum()
            {
                Node node = ParseProduct();
                while (true)
                {
                    // Loops to the left: "10 - 4 - 3" becomes (10 - 4) - 3 = 3.
                    if (Accept("+")) node = Binary("+", node, ParseProduct(), false);
                    else if (Accept("-")) node = Binary("-", node, ParseProduct(), false);
                    else return node;
                }
            }

            private Node ParseProduct()
            {
                Node node = ParseUnary();
                while (true)
                {
                    if (Accept("*")) node = Binary("*", node, ParseUnary(), false);
                    else if (Accept("/")) node = Binary("/", node, ParseUnary(), false);
                    else return node;
                }
            }

            private Node ParseUnary()
            {
                // ! binds tighter than comparisons: "!x > 5" is (!x) > 5, so negating a comparison
                // needs parentheses.
                if (Accept("!"))
                    return Binary("!", ParseUnary(), null, true);
                // Here '-' can only be negation, since after an operand ParseSum has already taken
                // it as subtraction.
                if (Accept("-"))
                    return Binary("neg", ParseUnary(), null, false);
                if (Accept("("))
                {
                    Node inner = ParseOr();
                    if (!Accept(")"))
                        throw new FormatException();
                    return inner;
                }
                // Text that ends where an operand is due, as in "3 +", throws here.
                if (_position >= _tokens.Count)
                    throw new FormatException();
                string token = _tokens[_position++];
                float value;
                // Invariant culture keeps '.' as the decimal point.
                if (float.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return new Constant { Value = value };
                // Non-numeric tokens starting with a digit or '.', such as 1abc, and lone symbols
                // like @ reach the exception.
                if (char.IsLetter(token[0]) || token[0] == '_')
                    return new Variable { Key = token };
                throw new FormatException();
            }
        }
    }
}
