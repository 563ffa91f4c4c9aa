// Stand-in for Unity's engine: UnityEngine.PlayerPrefs, kept as lines "kind key value" in persistentDataPath/PlayerPrefs.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> s_values;

		/// <summary>
		/// The values are kept in one text file under persistentDataPath; Unity keeps PlayerPrefs
		/// in the registry on Windows and in a plist on macOS.
		/// </summary>
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_values != null) return s_values;
				s_values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] parts = line.Split('\t');
						if (parts.Length != 3) continue;
						string key = Uri.UnescapeDataString(parts[1]), value = Uri.UnescapeDataString(parts[2]);
						switch (parts[0])
						{
							case "i": s_values[key] = int.Parse(value, CultureInfo.InvariantCulture); break;
							case "f": s_values[key] = float.Parse(value, CultureInfo.InvariantCulture); break;
							default: s_values[key] = value; break;
						}
					}
				return s_values;
			}
		}

		public static bool HasKey(string key) { lock (typeof(PlayerPrefs)) return Values.ContainsKey(key); }
		public static void SetInt(string key, int value) { lock (typeof(PlayerPrefs)) Values[key] = value; }
		public static void SetFloat(string key, float value) { lock (typeof(PlayerPrefs)) Values[key] = value; }
		public static void SetString(string key, string value) { lock (typeof(PlayerPrefs)) Values[key] = value ?? string.Empty; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { lock (typeof(PlayerPrefs)) return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { lock (typeof(PlayerPrefs)) return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, string.Empty); }
		public static string GetString(string key, string defaultValue) { lock (typeof(PlayerPrefs)) return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

		/// <summary>Unity writes the values when the program ends.</summary>
		internal static void SaveOnQuit()
		{
			if (s_values != null) Save();
		}

		/// <summary>Writes every value to the file.</summary>
		public static void Save()
		{
			lock (typeof(PlayerPrefs))
			{
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, object> pair in Values)
				{
					string kind = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
					string value = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
					lines.Add(kind + "\t" + Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(value));
				}
				File.WriteAllLines(FilePath, lines);
			}
		}
	}
}
