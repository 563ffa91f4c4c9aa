// Stand-in for Unity's engine: UnityEngine.Sprite, a named part of a texture.
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
		public Texture2D texture { get; internal set; }
		public Rect rect { get; internal set; }
	}
}
