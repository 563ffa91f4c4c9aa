/*
 * Maps each model name to its parsed action map, and to the stream position of a map not yet
 * parsed.
 */
using System.Collections.Generic;

namespace Unique
{
	public class GFXActionDatabase
	{
		public Dictionary<string, GFXActionDataMap> Database;
		public Dictionary<string, GFXActionDataMapStreamDesc> descs;
		public GFXActionDatabase()
		{
			Database = new Dictionary<string, GFXActionDataMap>();
			descs = new Dictionary<string, GFXActionDataMapStreamDesc>();
		}
	}
}
