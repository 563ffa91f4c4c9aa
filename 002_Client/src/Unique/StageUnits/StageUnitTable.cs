using System.Collections.Generic;

namespace Unique.StageUnits
{
    /// <summary>
    /// The units of a stage, found by type and id; Values keeps them in the order they were added.
    /// </summary>
    public class StageUnitTable
    {
        private readonly Dictionary<int, Dictionary<int, StageUnit>> _byType = new Dictionary<int, Dictionary<int, StageUnit>>();
        private readonly List<StageUnit> _values = new List<StageUnit>();

        public IList<StageUnit> Values { get { return _values; } }

        /// <summary>
        /// A unit with the same type and id as one already held takes its place.
        /// </summary>
        public void Add(StageUnit unit)
        {
            Dictionary<int, StageUnit> units;
            if (!_byType.TryGetValue(unit.type, out units))
            {
                units = new Dictionary<int, StageUnit>();
                _byType.Add(unit.type, units);
            }
            StageUnit old;
            if (units.TryGetValue(unit.ID, out old))
            {
                _values.Remove(old);
            }
            units[unit.ID] = unit;
            _values.Add(unit);
        }

        public bool Remove(StageUnit unit)
        {
            Dictionary<int, StageUnit> units;
            StageUnit held;
            if (unit == null || !_byType.TryGetValue(unit.type, out units) || !units.TryGetValue(unit.ID, out held) || held != unit)
            {
                return false;
            }
            units.Remove(unit.ID);
            _values.Remove(unit);
            return true;
        }

        public StageUnit Get(int type, int id)
        {
            Dictionary<int, StageUnit> units;
            StageUnit unit;
            if (_byType.TryGetValue(type, out units) && units.TryGetValue(id, out unit))
            {
                return unit;
            }
            return null;
        }

        public bool HasType(int type)
        {
            Dictionary<int, StageUnit> units;
            return _byType.TryGetValue(type, out units) && units.Count > 0;
        }

        public void Clear()
        {
            _byType.Clear();
            _values.Clear();
        }

        /// <summary>
        /// The units of one type as they were when it was made, so units may be added or destroyed
        /// while it runs.
        /// </summary>
        public TypedUnitEnumerator GetUnits(int type)
        {
            Dictionary<int, StageUnit> units;
            _byType.TryGetValue(type, out units);
            return new TypedUnitEnumerator(units == null ? new StageUnit[0] : new List<StageUnit>(units.Values).ToArray());
        }

        public struct TypedUnitEnumerator
        {
            private readonly StageUnit[] _units;
            private int _index;

            public TypedUnitEnumerator(StageUnit[] units)
            {
                _units = units;
                _index = -1;
            }

            public StageUnit Current { get { return _units[_index]; } }

            public bool MoveNext()
            {
                return ++_index < _units.Length;
            }
        }
    }
}
