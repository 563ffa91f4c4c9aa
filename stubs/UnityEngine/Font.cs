// Stand-in for Unity's engine: UnityEngine.Font; no glyphs are rendered.
namespace UnityEngine
{
	public sealed class Font : Object
	{
		/// <summary>Renders the characters into the font's texture ahead of use; there is no texture to render into.</summary>
		public void RequestCharactersInTexture(string characters, int size) { }
	}

	public enum FontStyle
	{
		Normal,
		Bold,
		Italic,
		BoldAndItalic
	}
}
