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
	}
}
