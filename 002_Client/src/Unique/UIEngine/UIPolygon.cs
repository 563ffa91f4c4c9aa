using System.Collections.Generic;
using UnityEngine;

namespace Unique.UIEngine
{
    /// <summary>
    /// A radar polygon: each corner lies at its value's share of the way out from the centre.
    /// </summary>
    public class UIPolygon : MonoBehaviour
    {
        private readonly List<float> _values = new List<float>();

        public void SetValue(int index, float value)
        {
            while (_values.Count <= index)
            {
                _values.Add(0f);
            }
            _values[index] = value;
        }
    }
}
