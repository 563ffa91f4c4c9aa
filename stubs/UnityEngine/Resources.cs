// Stand-in for Unity's engine: UnityEngine.Resources, loading from 002_Client/Data/Resources; missing art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		static readonly HashSet<string> s_textExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			".txt", ".bytes", ".json", ".xml", ".csv", ".lua", ".html", ".htm", ".yaml", ".fnt"
		};

		internal static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		/// <summary>A text file becomes a TextAsset; missing art (a prefab, texture, material, sprite) becomes a blank one of that name.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path + "|" + systemTypeInstance.FullName;
			lock (s_cache)
			{
				if (s_cache.TryGetValue(key, out Object cached) && cached) return cached;
				Object loaded = LoadFile(path, systemTypeInstance);
				if (loaded != null) s_cache[key] = loaded;
				return loaded;
			}
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			List<T> list = new List<T>();
			string dir = Path.Combine(Root, path);
			if (Directory.Exists(dir))
				foreach (string file in Directory.GetFiles(dir))
				{
					string rel = Path.Combine(path, Path.GetFileNameWithoutExtension(file));
					if (Load(rel, typeof(T)) is T item) list.Add(item);
				}
			return list.ToArray();
		}

		/// <summary>
		/// Unloads nothing and hands back an operation already done; Unity frees assets that are no
		/// longer referenced.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

		static Object LoadFile(string path, Type type)
		{
			string file = FindFile(path);
			string name = Path.GetFileName(path.TrimEnd('/'));
			if (file != null && s_textExtensions.Contains(Path.GetExtension(file)) && type.IsAssignableFrom(typeof(TextAsset)))
				return new TextAsset(File.ReadAllBytes(file)) { name = name };
			if (type == typeof(GameObject) || (type == typeof(Object) && file == null) || (type == typeof(Object) && Path.GetExtension(file) == ".prefab"))
				return new GameObject(name, true, false) { _isPlaceholder = true };
			if (file != null && type.IsAssignableFrom(typeof(TextAsset)))
				return new TextAsset(File.ReadAllBytes(file)) { name = name };
			// Any texture, whether a file is found or not, is a blank 1×1 one; Unity loads the
			// file's pixels, or gives null when none is found.
			if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(1, 1) { name = name };
			if (type == typeof(Material)) return new Material(Shader.Find(name)) { name = name };
			if (type == typeof(Sprite)) return new Sprite { name = name, texture = new Texture2D(1, 1) { name = name } };
			return null;
		}

		static string FindFile(string path)
		{
			string full = Path.Combine(Root, path);
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir)) return null;
			string stem = Path.GetFileName(full);
			foreach (string file in Directory.GetFiles(dir))
				if (Path.GetFileNameWithoutExtension(file) == stem || Path.GetFileName(file) == stem) return file;
			return null;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// Always done and at 1 here; Unity's track the real work.
		/// </summary>
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public int priority { get; set; }
	}
}
