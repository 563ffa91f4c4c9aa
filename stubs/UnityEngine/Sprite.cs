// Stand-in for Unity's engine: UnityEngine.Sprite, a 2D image asset (no pixels here).
namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
