/*
 * Holds what an AI has perceived: the last attacker, a top-priority target, a damage-hit count, a
 * list of search results and named integer counters. Sensers write into it through the Update and
 * Clear methods, and decision code reads it through the properties and GetTarget. The attacker and
 * target objects are created once, and later updates overwrite their contents with Assign, so
 * references handed out earlier see the new values.
 */
using System;
using System.Collections.Generic;
using Unique.StageUnits;

namespace Unique.AIEngine
{
	/// <summary>
	/// 感知上下文，保存感知到的信息
	/// </summary>
	public class PreceptionContext
	{
		private Metadata.ObjectData _lastAttacker;
		protected Dictionary<string, int> _namedCounter;
		private int _namedCounterNums;
		private int _receiveDamageCount;
		private List<ITransformObject> _searchResult;
		/// <summary>
		/// The value -1 matches no frame, so the first read of SearchResult always prunes.
		/// </summary>
		private int _frameCount = -1;
		private Metadata.ObjectData _topPriorityTarget;

		public PreceptionContext()
		{
			_lastAttacker = new Metadata.ObjectData();
			_namedCounter = new Dictionary<string, int>();
			_searchResult = new List<ITransformObject>();
			_topPriorityTarget = new Metadata.ObjectData();
		}

		/// <summary>
		/// CurrentCommandArgument and any strategy not listed here give null. The other two
		/// strategies return the context's own stored objects.
		/// </summary>
		public Metadata.ObjectData GetTarget(TargetFilterStrategy targetFilterStrategy)
		{
			Metadata.ObjectData result = null;
			switch (targetFilterStrategy)
			{
				case TargetFilterStrategy.CurrentCommandArgument:
					return null;
				case TargetFilterStrategy.LastAttacker:
					result = LastAttacker;
					break;
				case TargetFilterStrategy.TopPriority:
					result = TopPriorityTarget;
					break;
			}
			return result;
		}

		/// <summary>
		/// A null unit clears the stored attacker. Passing the stored object itself skips Assign,
		/// since it would copy onto itself.
		/// </summary>
		public void UpdateLastAttacker(Metadata.ObjectData unit)
		{
			if (unit == null)
			{
				ClearLastAttacker();
				return;
			}

			if (_lastAttacker != unit)
				_lastAttacker.Assign(unit);
		}

		public void ClearLastAttacker()
		{
			_lastAttacker.Clear();
		}

		public Metadata.ObjectData LastAttacker
		{
			get { return _lastAttacker; }
		}

		/// <summary>
		/// Adds value as a delta. For a name that is not yet stored, value becomes the starting
		/// count, so ChangeNamedCounter("Hp", 5) twice gives 10.
		/// </summary>
		public void ChangeNamedCounter(string name, int value)
		{
			int preValue = 0;

			if (_namedCounter.ContainsKey(name) == false)
			{
				_namedCounter[name] = value;
			}
			else
			{
				preValue = _namedCounter[name];
				_namedCounter[name] += value;
			}

			if (AI_TopFSM.DebugMode)
			{
				Console.WriteLine("change named counter {0} form {1} to {2}", name, preValue, _namedCounter[name]);
			}
		}

		public void ResetNamedCounter(string name, int defaultValue)
		{
			int preValue = 0;
			// TryGetValue sets preValue to 0 when the name is absent, so the debug log prints 0 as
			// the old value.
			_namedCounter.TryGetValue(name, out preValue);
			_namedCounter[name] = defaultValue;

			if (AI_TopFSM.DebugMode)
			{
				Console.WriteLine("change named counter {0} form {1} to {2}", name, preValue, _namedCounter[name]);
			}
		}

		public int GetNamedCounter(string name)
		{
			if (_namedCounter.ContainsKey(name))
				return _namedCounter[name];

			return 0;
		}

		/// <summary>
		/// Rebuilds the list only when it is empty or the number of keys has changed, and returns
		/// whether it rebuilt. For keys Hp, ActionPoint and Mp, sorting gives [ActionPoint, Hp,
		/// Mp]. Moving the default counter to the end gives [Hp, Mp, ActionPoint], and reversing
		/// gives [ActionPoint, Mp, Hp]. Changes to values alone return false.
		/// </summary>
		public bool GetSortedNamedCounterList(ref List<string> names)
		{
			if (_namedCounterNums != _namedCounter.Count || names.Count == 0)
			{
				_namedCounterNums = _namedCounter.Count;

				names.Clear();
				names.AddRange(_namedCounter.Keys);
				names.Sort();
				for (int i = 0; i < NamedCounter.DefaultNamedCounters.Length; i++)
				{
					names.Remove(NamedCounter.DefaultNamedCounters[i]);
					// The default counters are appended even when they have never been set.
					names.Add(NamedCounter.DefaultNamedCounters[i]);
				}
				names.Reverse();
				return true;
			}
			else
			{
				return false;
			}
		}

		private void _ClearAllNamedCounter()
		{
			_namedCounter.Clear();
		}

		public void UpdateReceiveDamageCount(int receiveDamageCount)
		{
			_receiveDamageCount = receiveDamageCount;
		}

		public void ClearReceiveDamageCount()
		{
			_receiveDamageCount = 0;
		}

		public int ReceiveDamageCount
		{
			get { return _receiveDamageCount; }
		}

		/// <summary>
		/// Stores the caller's list itself, not a copy. A null or empty result clears the
		/// top-priority target and leaves the previous search result as it was.
		/// </summary>
		public void UpdateSearchResult(List<ITransformObject> searchResult)
		{
			if (searchResult == null || searchResult.Count == 0)
			{
				ClearTopPriorityTarget();
				return;
			}

			this._searchResult = searchResult;
			_frameCount = UnityEngine.Time.frameCount;
		}

		/// <summary>
		/// Runs at most once per frame, and not at all in the frame of an update. It walks
		/// backwards so RemoveAt does not skip entries, and each entry must be a StageUnit.
		/// </summary>
		public void _UpdateRemoved()
		{
			if (_searchResult == null)
				return;

			if (_frameCount == UnityEngine.Time.frameCount)
				return;

			_frameCount = UnityEngine.Time.frameCount;
			for (int i = _searchResult.Count - 1; i >= 0; i--)
			{
				var data = (_searchResult[i] as StageUnit).ObjectData;
				if (StageUnitManager.Instance.IsRemoved(data.objectType, data.id))
				{
					_searchResult.RemoveAt(i);
				}
			}
		}

		public void ClearSearchResult()
		{
			_searchResult = null;
		}

		/// <summary>
		/// Prunes removed units before returning, so a read can shorten the list the caller passed
		/// to UpdateSearchResult. It returns null after ClearSearchResult.
		/// </summary>
		public List<ITransformObject> SearchResult
		{
			get
			{
				_UpdateRemoved();
				return _searchResult;
			}
		}

		public void UpdateTopPriorityTarget(Metadata.ObjectData unit)
		{
			if (unit == null)
			{
				ClearTopPriorityTarget();
				return;
			}

			if (_topPriorityTarget != unit)
				_topPriorityTarget.Assign(unit);
		}

		public void ClearTopPriorityTarget()
		{
			_topPriorityTarget.Clear();
		}

		public Metadata.ObjectData TopPriorityTarget
		{
			get { return _topPriorityTarget; }
		}

		/// <summary> 命名存储器，这个命名存储器可以保存一些感知相关的整形量，如血量，掉血量等 </summary>
		public static class NamedCounter
		{
			public static readonly string ActionPoint = "ActionPoint";
			/// <summary> 默认的名字命名存储器，内置的感知量都要在DefaultNamedCounters里注册 </summary>
			public static readonly string[] DefaultNamedCounters =
			{
				ActionPoint,
			};
		}
	}
}
