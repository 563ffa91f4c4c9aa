// Stand-in for Unity's engine: UnityEngine.Font, a dynamic font asset (no glyphs here).
namespace UnityEngine
{
	public class Font : Object
	{
	}
}
