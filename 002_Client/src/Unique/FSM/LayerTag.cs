using System;
using System.Collections.Generic;

namespace Unique.FSM
{
    /// <summary>
    /// 分层状态机的层级标签：从顶层开始的一串层号，相等按值比较。
    /// </summary>
    public sealed class LayerTag : IEquatable<LayerTag>
    {
        public static readonly LayerTag TopLayer = new LayerTag(new int[0]);

        /// <summary>
        /// Compares tags by value, so separately built equal tags find the same entry.
        /// </summary>
        public static readonly IEqualityComparer<LayerTag> tagComparer = EqualityComparer<LayerTag>.Default;

        private LayerTag(int[] path)
        {
            _path = path;
        }

        /// <summary>
        /// The tag of child layer id under this one.
        /// </summary>
        public LayerTag AddLayer(int id)
        {
            var path = new int[_path.Length + 1];
            Array.Copy(_path, path, _path.Length);
            path[_path.Length] = id;
            return new LayerTag(path);
        }

        public bool Equals(LayerTag other)
        {
            if (ReferenceEquals(other, null) || other._path.Length != _path.Length)
            {
                return false;
            }

            for (int i = 0; i < _path.Length; ++i)
            {
                if (_path[i] != other._path[i])
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LayerTag);
        }

        public override int GetHashCode()
        {
            int hash = 17;
            for (int i = 0; i < _path.Length; ++i)
            {
                hash = hash * 31 + _path[i];
            }

            return hash;
        }

        public override string ToString()
        {
            return "Top" + (_path.Length > 0 ? "/" + string.Join("/", _path) : string.Empty);
        }

        private readonly int[] _path;
    }

    /// <summary>
    /// An event addressed to one layer of a layered machine; Used marks it as taken.
    /// </summary>
    public class LayerEvent : Event
    {
        public LayerEvent(int id, LayerTag layer)
            : base(id)
        {
            Layer = layer;
        }

        public LayerTag Layer { get; private set; }

        public bool Used { get; set; }
    }
}
