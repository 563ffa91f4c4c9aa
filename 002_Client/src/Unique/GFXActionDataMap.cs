using System.Collections.Generic;

namespace Unique
{
	/// <summary>
	/// ActionMap maps an action name to a path; DataMap maps an action name to its keyframe data.
	/// </summary>
	public class GFXActionDataMap
	{
		public Dictionary<string, string>			ActionMap;
		public Dictionary<string, GFXActionData> 	DataMap;

		public GFXActionDataMap()
		{
			ActionMap = new Dictionary<string, string>();
			DataMap = new Dictionary<string, GFXActionData>();
		}

		/// <summary>
		/// Splits an action key "name_subId" at its last underscore; a key without one, or whose
		/// part after it is no integer, fails with name null and subId 0.
		/// </summary>
		public static GameDefine_Result ParserName(string key, out string name, out int subId)
		{
			int split = key.LastIndexOf('_');
			name = null;
			if (split <= 0 || !int.TryParse(key.Substring(split + 1), out subId))
			{
				subId = 0;
				return GameDefine_Result.RESULT_FAILED;
			}
			name = key.Substring(0, split);
			return GameDefine_Result.RESULT_SUCCESSED;
		}
	}
}
