/*
 * Keeps the per-cell data of an influence map and small helpers for working with its square cells.
 * Database holds a cell's influence and its ally and enemy counts, and every instance takes a
 * fresh ID from a shared static counter. Update adds one Database's values onto another, so a
 * change can be built once and applied to many cells. AdjacencyListRow pairs a cell's world
 * position with its own Database and its neighbour positions. InflMapUtility compares positions
 * with a tolerance, tests whether a point lies in a square, and draws squares with Debug lines.
 */
using System.Collections.Generic;
using Metadata;
using UnityEngine;
using Client;
using Unique.Skill;
using Unique.StageUnits;

namespace Client.StageUnits
{
	/// <summary>
	/// 影响力图内部使用的基本数据集合。
	/// 内存占用最大不超过sizeof(int)*4.5*数据行数*数据列数，
	/// 内存极度受限，采用单精度将所有值的存储内存占用降低一半为：sizeof(int)*2.25*数据行数*数据列数
	/// </summary>
	internal class Database
	{
		/// <summary>
		/// Shared by all instances, so IDs are unique only as long as every Database is built
		/// through one of the two constructors.
		/// </summary>
		public static int IDGenerator = 0;

		/// <summary>无影响力所用的Database</summary>
		public static Database delta = new Database() { ID = -1 };

		/// <summary>影响力值，目前暂时不考虑带方向的影响力</summary>
		public float influence;
		/// <summary>盟友压制数</summary>
		public int alliesCount;
		/// <summary>敌人压制数。由盟友和敌人压制数决定这个格子有没有照亮</summary>
		public int enemiesCount;

		/// <summary>
		/// Building delta takes ID 0 from the counter and then has it overwritten with -1, so the
		/// first ordinary Database gets ID 1.
		/// </summary>
		public Database()
		{
			ID = IDGenerator++;
		}

		/// <summary>
		/// Copies the values but not the ID: the copy gets the next ID from the counter.
		/// </summary>
		public Database(Database database)
		{
			ID = IDGenerator++;
			influence = database.influence;
			alliesCount = database.alliesCount;
			enemiesCount = database.enemiesCount;
		}

		public int ID { get; private set; }

		/// <summary>
		/// Zeroes the values but keeps the ID.
		/// </summary>
		public void Clear()
		{
			influence = 0f;
			alliesCount = enemiesCount = 0;
		}

		/// <summary>
		/// 复制影响力，ID不同
		/// </summary>
		public void CopyFrom(Database other)
		{
			influence = other.influence;
			alliesCount = other.alliesCount;
			enemiesCount = other.enemiesCount;
		}

		/// <summary>
		/// Adds field by field: applying delta (1, 0, 0.5) to (2, 1, 1.0) as (allies, enemies,
		/// influence) gives (3, 1, 1.5); a negative delta takes the change back.
		/// </summary>
		public void Update(Database delta)
		{
			alliesCount += delta.alliesCount;
			enemiesCount += delta.enemiesCount;
			influence += delta.influence;
		}
	}

	/// <summary>
	/// 邻接链表的一行
	/// </summary>
	internal class AdjacencyListRow
	{
		/// <summary>该行中心对应的世界空间点坐标</summary>
		public Vector3 position;
		public Database database;
		/// <summary>邻域集合，顺时针格式化：符合WSD的格式</summary>
		public List<Vector3> adjacencyElements;

		/// <summary>
		/// Each row owns a new Database, which uses up an ID, and starts with no neighbours.
		/// </summary>
		public AdjacencyListRow()
		{
			database = new Database();
			adjacencyElements = new List<Vector3>();
		}
	}

	internal static class InflMapUtility
	{
		#region Private Constants
		public static readonly Color lineColor = Color.gray;
		public static readonly Color danagerousColor = Color.red;
		public static readonly Color safeColor = Color.green;
		#endregion

		#region MathUtility
		/// <summary>
		/// when use == some Vector3 calculating result, the value will lose some precision, so using "square sum of difference" 
		/// </summary>
		public static bool V3Approximately(Vector3 lhs, Vector3 rhs)
		{
			// Compares squared distance, so the tolerance is a distance of 0.1: (0,0,0) and
			// (0.05,0,0.05) give 0.005 and count as equal.
			return (lhs - rhs).sqrMagnitude < 0.01f;
		}

		public static void DrawDiagonalLines(Vector3 center, float size, Color color)
		{
			// Corners run around the square in order, so 0–2 and 1–3 are its two diagonals.
			var vertices = GetVertices(center, size);
			Debug.DrawLine(vertices[0], vertices[2], color);
			Debug.DrawLine(vertices[1], vertices[3], color);
		}

		public static void DrawRectangle(Vector3 center, float size, Color color)
		{
			var vertices = GetVertices(center, size);
			// Joins each corner to the next and closes 3 back to 0.
			Debug.DrawLine(vertices[0], vertices[1], color);
			Debug.DrawLine(vertices[1], vertices[2], color);
			Debug.DrawLine(vertices[2], vertices[3], color);
			Debug.DrawLine(vertices[3], vertices[0], color);
		}

		/// <returns>左闭右开，true则在范围内，false则不在范围内</returns>
		public static bool PointInSquare(Vector3 center, float size, Vector3 point)
		{
			// The half-size gives a range closed on the low side and open on the high side: with
			// centre (0,0,0) and size 2, x and z must lie in [-1, 1), so (1,0,0) is outside and
			// (-1,0,-1) inside; y is ignored.
			size /= 2f;
			var leftBorder = center.x - size;
			var rightBorder = center.x + size;
			if (point.x < leftBorder || point.x >= rightBorder)
				return false;

			var topBorder = center.z - size;
			var bottomborder = center.z + size;
			return (point.z >= topBorder && point.z < bottomborder);
		}
		#endregion

		#region Private Members
		/// <summary>
		/// 取正方形的各个顶点坐标
		/// </summary>
		private static Vector3[] GetVertices(Vector3 center, float size)
		{
			// Corners lie in the centre's y plane, in the order (-x,-z), (+x,-z), (+x,+z),
			// (-x,+z).
			return new Vector3[]
			{
				center + new Vector3(size / -2, 0f, size / -2), center + new Vector3(size / 2, 0f, size / -2),
				center + new Vector3(size / 2, 0f, size / 2), center + new Vector3(size / -2, 0f, size / 2)
			};
		}
		#endregion
	}
}
