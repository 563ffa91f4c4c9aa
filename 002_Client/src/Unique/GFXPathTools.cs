/*
 * Picks a lower-detail variant of an effect path for the current LOD level, falling back to the
 * original when the variant file does not exist locally.
 */
namespace Unique
{
	public static class GFXPathTools
	{
		private static GFXLODLevel 			_lodLevel = GFXLODLevel.High;
		private static System.Collections.Hashtable	_lowLevelPathCache;
		private static System.Collections.Hashtable _worstLevelPathCache;

		public static string GetLODPath(string gfxPath)
		{
			string result = gfxPath ?? string.Empty;
			
			// Null becomes empty; paths of three characters or fewer, and any path at the High
			// level, are returned unchanged.
			if (result.Length > 3)
			{
				if (_lodLevel == GFXLODLevel.Worst)
				{
					// Worst tries the _worst variant, then _low, then the original path.
					result = _GetTranslateLevelPath(ref _worstLevelPathCache, gfxPath, "_worst");
					if (result == gfxPath)
					{
						result = _GetTranslateLevelPath(ref _lowLevelPathCache, gfxPath, "_low");
					}
				}
				else if (_lodLevel == GFXLODLevel.Low)
				{
					result = _GetTranslateLevelPath(ref _lowLevelPathCache, gfxPath, "_low");
				}
			}
					
			return result;
		}

		static string _GetTranslateLevelPath(ref System.Collections.Hashtable cacheTable, string gfxPath, string level)
		{
			if (cacheTable == null)
			{
				cacheTable = new System.Collections.Hashtable();
			}
			
			string result = cacheTable[gfxPath] as string;
			if (result == null)
			{
				int pathLength = gfxPath.Length;
				if (gfxPath.EndsWith(".u3d"))
				{
					// Example: "fx/hit.u3d" with "_low" becomes "fx/hit_low.u3d".
					result = gfxPath.Substring(0, pathLength - 4) + level + ".u3d";
				}
				else
				{
					result = gfxPath + level;
				}

				if (!Web.WebManager.IsLocalPathExists(result))
				{
					result = gfxPath;
				}
				
				// Misses are cached too, so each path's existence is checked once per table.
				cacheTable[gfxPath] = result;
			}
			
			return result;
		}

		public static GFXLODLevel GetLODLevel()
		{
			return _lodLevel;
		}

		public static void SetLODLevel(GFXLODLevel lodLevel)
		{
			_lodLevel = lodLevel;
		}
	}
}
