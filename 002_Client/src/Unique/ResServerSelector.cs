/*
 * Cycles through a fixed list of resource servers. GetServer returns the current entry.
 * GetNextServer moves forward and wraps to zero at the end, incrementing Circle each time it
 * wraps, while NextTimes counts every advance.
 */
namespace Unique {
using System.Collections.Generic;

	public class ResServerSelector {
		public ResServerSelector(List<ResServerEssential> essential) {
			_essential = essential;
		}

		public ResServerEssential GetServer() {
			return _essential[_index];
		}

		public ResServerEssential GetNextServer() {
			++_nextTimes;
			++_index;
			if (_index >= _essential.Count) {
				++_circle;
				_index = 0;
			}
			// Reached only when the list is empty, because wrapping resets the index to 0. In that
			// case null is returned instead of indexing the list.
			if (_index >= _essential.Count) {
				Console.Error.WriteLine(Unique.Localization.Instance.GetValue(26894), _index.ToString(), _essential.Count.ToString());
				return null;
			}
			return _essential[_index];
		}

		public int NextTimes {
			get {
				return _nextTimes;
			}
		}

		public int Circle {
			get {
				return _circle;
			}
		}

		private int _nextTimes;
		private int _circle;
		private int _index;
		private List<ResServerEssential> _essential;
	}
}
