/*
 * Buckets weighted elements by their group number and draws one at random from a group, with each
 * element's chance proportional to its weight. WeightElement.Empty is returned instead of null
 * when a group is missing or empty. Clear hands every element to an optional recycler before
 * emptying the buckets.
 */
using System.Collections.Generic;

namespace Unique
{
    using Lua;
    using Obfuscators;

    public class WeightElement : IWeightElement
    {
        // 为通假初始化准备
        public static WeightElement Empty;
        /// <summary>
        /// A group of int.MinValue and a weight of zero mark the shared Empty element.
        /// </summary>
        public int group
        {
            get { return int.MinValue; }
        }
        public int weight
        {
            get { return 0; }
        }

        // 避免空元素的判断成本，初始化假空单例元素
        static WeightElement()
        {
            Empty = new WeightElement();
        }
    }

    public class WeightGroup
    {
        public delegate void Recycler(IWeightElement item);

        private Dictionary<int, List<IWeightElement>> _items;
        private bool _hasElement = false;

        public WeightGroup()
        {
            _items = new Dictionary<int, List<IWeightElement>>();
        }

        public Dictionary<int, List<IWeightElement>>.KeyCollection.Enumerator GetGroupEnumerator()
        {
            return _items.Keys.GetEnumerator();
        }

        public bool HasElement()
        {
            return _hasElement;
        }

        /// <summary>
        /// A missing or empty group gives WeightElement.Empty, so callers compare against it rather
        /// than against null.
        /// </summary>
        public IWeightElement Get(int group)
        {
            if (_items != null && _items.ContainsKey(group))
            {
                List<IWeightElement> groupItems = _items[group];
                if (groupItems != null && groupItems.Count > 0)
                {
                    int idx = _RandomIndex(groupItems);
                    return groupItems[idx];
                }
            }
            // 为了避免空元素的判断成本，直接返回假空对象
            return WeightElement.Empty;
        }

        public void Add(IWeightElement item)
        {
            List<IWeightElement> groupItems = null;
            if (!_items.ContainsKey(item.group))
            {
                List<IWeightElement> list = new List<IWeightElement>(4);
                _items[item.group] = list;
                groupItems = list;
            }
            else
            {
                groupItems = _items[item.group];
            }
            groupItems.Add(item);
            // Set on any Add and reset only by Clear or ClearDeep, so HasElement means something
            // was added since the last clear.
            _hasElement = true;
        }

        public void ClearDeep(Recycler recycler)
        {
            Clear(recycler);
            _items.Clear();
        }

        /// <summary>
        /// Empty lists stay in the dictionary, so their group keys remain in GetGroupEnumerator;
        /// ClearDeep also removes the keys.
        /// </summary>
        public void Clear(Recycler recycler)
        {
            if (_items.Count > 0)
            {
                foreach (var pair in _items)
                {
                    var list = pair.Value;
                    if (list != null && list.Count > 0)
                    {
                        foreach (var it in list)
                        {
                            if (recycler != null)
                            {
                                recycler(it);
                            }
                        }
                        list.Clear();
                    }
                }
                _hasElement = false;
            }
        }

        private int _RandomIndex(List<IWeightElement> _weights)
        {
            int count = _weights.Count;
            // A single element needs no random draw. Zero elements would give -1, which Get avoids
            // by checking Count first.
            if (count < 2)
            {
                return count - 1;
            }
            float allWeightSum = 0f;
            float rnd = MathUtility.RandomSingle();
            for (int i = 0; i < count; ++i)
            {
                allWeightSum += _weights[i].weight;
            }
            int idx;
            float _tmp = 0f;
            // Each element owns the interval [_tmp, _tmp + w) of the normalised weights. With
            // weights 1 and 3, element 0 covers [0, 0.25) and element 1 covers [0.25, 1), so rnd
            // 0.5 picks index 1.
            for (idx = 0; idx < count; ++idx)
            {
                var w = _weights[idx].weight / allWeightSum;
                if (_tmp <= rnd && rnd < _tmp + w)
                    break;
                _tmp += w;
            }
            // If rnd falls past every interval, for instance when all weights are zero and each w
            // is NaN, the loop ends at count and the last element is returned.
            return idx >= count ? count - 1 : idx;
        }
    }
}
