// Stand-in for Unity's engine: UnityEngine.FontStyle.
namespace UnityEngine
{
	public enum FontStyle
	{
		Normal,
		Bold,
		Italic,
		BoldAndItalic,
	}
}
