/*
 * Records visited grid cells as a set of integer keys packed from truncated x and z, ignoring y.
 */
using System;
using System.Collections.Generic;

using UnityEngine;


namespace Client.StageUnits
{
    internal class InflHashSet
    {
        // 创建顶点位置的哈希值存储坏境
        public InflHashSet()
        {
            container = new HashSet<int>();
        }

        // 是否有邻位点
        public bool this[Vector3 position]
        {
            get { return container.Contains(Hash(position.x, position.z)); }
            set { container.Add(Hash(position.x, position.z)); }
        }

        // 求xz哈希
        private Int32 Hash(float x, float z)
        {
            // x fills the upper 16 bits and z the lower 16; x 3.7 and z -2.2 give 3 << 16 | 65534
            // = 262142.
            return ((int)x << 16) | ((int)z & 0x0000FFFF);
        }

        public void Clear()
        {
            container.Clear();
        }

        private HashSet<int> container;
    }
}
