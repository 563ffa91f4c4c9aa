/*
 * Keeps grid cells as rows of a list sorted by position, each row with its centre, its neighbour
 * positions and a Database, and finds the row covering a world point by binary search on x and z.
 * AddRow inserts where a failed search points, which keeps the order. InitFrom and
 * CopyDatabaseFrom let a second list mirror the same rows in the same order.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Client.Character;


namespace Client.StageUnits
{
    internal class AdjacencyList : IEnumerable, IEnumerable<AdjacencyListRow>
    {
        public AdjacencyList(float gridSize)
        {
            this.gridSize = gridSize;
            this.adjacencyListRowContainer = new List<AdjacencyListRow>();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();//调用泛型接口方法
        }

        // 查找位置所属的Database数据库
        public Database GetDatabase(Vector3 position)
        {
            var index = this.SearchBoundGridIndex(position);
            if (index >= 0)
            {
                return adjacencyListRowContainer[index].database;
            }

            return null;
        }

        // 查找位置所属的逻辑列表
        public List<Vector3> GetAdjacencyNodes(Vector3 position)
        {
            var index = SearchBoundGridIndex(position);
            if (index >= 0)
            {
                return adjacencyListRowContainer[index].adjacencyElements;
            }

            return null;
        }

        /// <summary>
        /// Rows are copied in their sorted order along with their neighbour lists; the databases of
        /// other are not copied.
        /// </summary>
        public void InitFrom(AdjacencyList other)
        {
            adjacencyListRowContainer.Clear();
            for(int i = 0; i < other.adjacencyListRowContainer.Count; i++)
            {
                var row = new AdjacencyListRow();
                row.position = other.adjacencyListRowContainer[i].position;
                row.adjacencyElements.AddRange(other.adjacencyListRowContainer[i].adjacencyElements);
                adjacencyListRowContainer.Add(row);
            }
        }

        // 依据空间位置顺序复制Database
        public void CopyDatabaseFrom(AdjacencyList other)
        {
            // Rows are paired by index, so both lists must hold the same positions in the same
            // order; extra rows in other make the indexing throw.
            for (int i = 0; i < other.adjacencyListRowContainer.Count; i++)
            {
                // 不需要二分查找
                adjacencyListRowContainer[i].database.CopyFrom(other.adjacencyListRowContainer[i].database);
            }
        }

        public AdjacencyListRow GetRowAt(Vector3 position)
        {
            var index = SearchBoundGridIndex(position);
            if (index >= 0)
            {
                return adjacencyListRowContainer[index];
            }

            return null;
        }

        /// <summary>
        /// A position already covered by a row throws InvalidOperationException, so each cell is
        /// added once. On a miss, ~index recovers the insertion point; an empty list returns -1,
        /// which gives index 0.
        /// </summary>
        public AdjacencyListRow AddRow(Vector3 position)
        {
            var index = SearchBoundGridIndex(position);
            if (index >= 0)
            {
                throw new InvalidOperationException();
            }

            var row = new AdjacencyListRow();
            row.position = position;
            adjacencyListRowContainer.Insert(~index, row);
            return row;
        }

        #region Implement IEnumerable<AdjacencyListRow>
        public int GridCount
        {
            get { return adjacencyListRowContainer.Count; }
        }

        public IEnumerator<AdjacencyListRow> GetEnumerator()
        {
            return this.adjacencyListRowContainer.GetEnumerator();
        }
        #endregion

        // 在有序链表中利用二分查找position所属节点下标
        // 返回负数表示没有命中,命中则返回非负下标
        private int SearchBoundGridIndex(Vector3 position)
        {
            // Rows sort by decreasing x, then by decreasing z within one x band. A row at p covers
            // points in (p - halfSize, p + halfSize] on each axis, so with gridSize 2 a row at x 4
            // matches x above 3 up to 5.
            var halfSize = this.gridSize / 2;

            int first = 0;
            int last = this.adjacencyListRowContainer.Count;
            while (last > 0)
            {
                int it = first;
                int step = last / 2;
                it += step;

                var pos = this.adjacencyListRowContainer[it].position;
                var deltaPos = pos - position;

                bool xInBound = deltaPos.x >= -halfSize && deltaPos.x < halfSize;
                bool zInBound = deltaPos.z >= -halfSize && deltaPos.z < halfSize;
                if (zInBound && xInBound)
                {
                    // 刚刚好在边界上
                    return it;
                }

                // The point comes before this row when the row lies further toward negative x, or
                // lies in the same x band but further toward negative z.
                if (deltaPos.x < -halfSize || (xInBound && deltaPos.z < -halfSize))
                {
                    last = step;
                }
                else
                {
                    first = ++it;
                    last -= step + 1;
                }
            }

            return ~first;
        }

        private List<AdjacencyListRow> adjacencyListRowContainer;
        private readonly float gridSize;
    }
}
