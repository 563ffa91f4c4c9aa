/*
 * Caches a template table once for each template type.
 */
using UnityEngine;

namespace Metadata
{
	internal static class EmptyTemplateTable
	{
		public static readonly TemplateTable Instance = new TemplateTable();
	}

	public static class TemplateTableCache<TemplateType> where TemplateType : Template
	{
		private static TemplateTable _table;
		public static TemplateTable Instance
		{
			get
			{
				// If MetadataManager.Instance is still null, the getter returns null and retries
				// on the next access. A missing table is replaced by the shared empty table, so it
				// is not looked up again.
				if (_table == null) 
				{
					MetadataManager instance = MetadataManager.Instance;
					if (instance != null) 
					{
						_table = instance.GetTemplateTable<TemplateType>(false);
						_table = _table ?? EmptyTemplateTable.Instance;
					}
				}
				return _table;
			}
		}
	}
}
