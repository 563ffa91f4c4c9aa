/*
 * Keeps the three parts as plain settable properties and computes Value on each read, so it is
 * never stale. Every constructor and Redefine overload funnels into the three-argument Redefine,
 * defaulting Relative to 1 and Absolute to 0, which makes Value equal Basic.
 */
namespace Unique
{
    /// <summary>
    /// A character attribute made of a basic value, a relative (multiplying) modifier and an
    /// absolute (adding) modifier: Value = Basic * Relative + Absolute.
    /// </summary>
    public class AttributeVariable
    {
        public float Basic { get; set; }

        public float Relative { get; set; }

        public float Absolute { get; set; }

        public float Value
        {
            // Example: Basic 100, Relative 1.5, Absolute 20 gives 170; Absolute is added after
            // scaling, so Relative never scales it.
            get { return Basic * Relative + Absolute; }
        }

        public AttributeVariable() : this(0f, 1f, 0f)
        {
        }

        public AttributeVariable(float basic) : this(basic, 1f, 0f)
        {
        }

        public AttributeVariable(float basic, float relative) : this(basic, relative, 0f)
        {
        }

        public AttributeVariable(float basic, float relative, float absolute)
        {
            Redefine(basic, relative, absolute);
        }

        public void Redefine(float basic)
        {
            Redefine(basic, 1f, 0f);
        }

        public void Redefine(float basic, float relative)
        {
            Redefine(basic, relative, 0f);
        }

        public void Redefine(float basic, float relative, float absolute)
        {
            Basic = basic;
            Relative = relative;
            Absolute = absolute;
        }
    }
}
