// Stand-in for Unity's engine: UnityEngine.AssetBundle. The art is not in the build, so a bundle is a text file naming its assets, one a line, and an asset loads as a blank placeholder of the kind its extension names.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		string[] _assetNames = new string[0];

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			if (binary == null) return null;
			string[] names = Encoding.UTF8.GetString(binary).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
			return new AssetBundle { _assetNames = names };
		}

		public string[] GetAllAssetNames() { return (string[])_assetNames.Clone(); }

		/// <summary>The named asset as a blank placeholder (a font for .ttf/.otf); null when the bundle lacks it or its kind has no placeholder.</summary>
		public Object LoadAsset(string name)
		{
			if (!_assetNames.Contains(name)) return null;
			string extension = Path.GetExtension(name).ToLowerInvariant();
			if (extension == ".ttf" || extension == ".otf") return new Font { name = Path.GetFileNameWithoutExtension(name) };
			return null;
		}
	}
}
