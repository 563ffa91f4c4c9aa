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
	}
}
