namespace Unique
{
    /// <summary>
    /// An attribute rolled anew between Min and Max each time Value is read (such as a weapon's
    /// attack), each bound made like an AttributeVariable (Basic * Relative + Absolute).
    /// </summary>
    public class RandomAttributeVariable
    {
        public float MinBasic { get; set; }

        public float MinRelative { get; set; }

        public float MinAbsolute { get; set; }

        public float MaxBasic { get; set; }

        public float MaxRelative { get; set; }

        public float MaxAbsolute { get; set; }

        public float Min
        {
            get { return MinBasic * MinRelative + MinAbsolute; }
        }

        public float Max
        {
            get { return MaxBasic * MaxRelative + MaxAbsolute; }
        }

        public float Value
        {
            get { return UnityEngine.Random.Range(Min, Max); }
        }

        public RandomAttributeVariable(float minBasic, float maxBasic, float minRelative = 1f, float minAbsolute = 0f, float maxRelative = 1f, float maxAbsolute = 0f)
        {
            Redefine(minBasic, maxBasic, minRelative, minAbsolute, maxRelative, maxAbsolute);
        }

        public void Redefine(float minBasic, float maxBasic, float minRelative = 1f, float minAbsolute = 0f, float maxRelative = 1f, float maxAbsolute = 0f)
        {
            MinBasic = minBasic;
            MaxBasic = maxBasic;
            MinRelative = minRelative;
            MinAbsolute = minAbsolute;
            MaxRelative = maxRelative;
            MaxAbsolute = maxAbsolute;
        }
    }
}
