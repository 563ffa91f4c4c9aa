using Unique.Collections;

namespace Metadata
{
	/// <summary>
	/// The templates of one class, sorted by id.
	/// </summary>
	public class TemplateTable : SortedTable<int, Template>
	{
		public TemplateTable()
		{
		}

		public TemplateTable(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Adds every template of other; one with an id already present replaces it. A null
		/// table adds nothing.
		/// </summary>
		public void AddRangeEx(TemplateTable other)
		{
			if (other == null)
			{
				return;
			}
			foreach (var pair in other)
			{
				this[pair.Key] = pair.Value;
			}
		}
	}
}
