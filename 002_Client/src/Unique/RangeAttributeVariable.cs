namespace Unique
{
    /// <summary>
    /// An attribute with a current Value held between a Min and a Max, each bound made like an
    /// AttributeVariable (Basic * Relative + Absolute), such as health points.
    /// </summary>
    public class RangeAttributeVariable
    {
        private float _value;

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

        /// <summary>
        /// The current value, clamped into [Min, Max] when read and when set, so a lowered Max
        /// also lowers it.
        /// </summary>
        public float Value
        {
            get { return _Clamp(_value); }
            set { _value = _Clamp(value); }
        }

        public RangeAttributeVariable(float minBasic, float maxBasic, float value, float minRelative = 1f, float minAbsolute = 0f, float maxRelative = 1f, float maxAbsolute = 0f)
        {
            Redefine(minBasic, maxBasic, value, minRelative, minAbsolute, maxRelative, maxAbsolute);
        }

        public void Redefine(float minBasic, float maxBasic, float value, float minRelative = 1f, float minAbsolute = 0f, float maxRelative = 1f, float maxAbsolute = 0f)
        {
            MinBasic = minBasic;
            MaxBasic = maxBasic;
            MinRelative = minRelative;
            MinAbsolute = minAbsolute;
            MaxRelative = maxRelative;
            MaxAbsolute = maxAbsolute;
            Value = value;
        }

        private float _Clamp(float value)
        {
            float min = Min;
            float max = Max;
            if (value > max)
                value = max;
            if (value < min)
                value = min;
            return value;
        }
    }
}
