/*
 * Keeps every setting in one in-memory dictionary whose boxed value type (int, float or string) is
 * the setting's kind. The constructor reads the file once and only then sets IsInited. SaveValue
 * and DeleteValue change just the dictionary and raise IsModify. SaveImmediately rewrites the
 * whole file from the dictionary and leaves IsModify as it was.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Unique.UserConfig
{
    /// <summary>
    /// The settings kept on the device, in persistentDataPath/UserConfig.txt as lines of kind
    /// (i, f or s), key and value, tab-separated and escaped. The file is read when the store is
    /// made and written by SaveImmediately.
    /// </summary>
    public class U3DLocalUserConfigManager : IUserConfigManamger
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public U3DLocalUserConfigManager()
        {
            if (File.Exists(_FilePath))
            {
                foreach (string line in File.ReadAllLines(_FilePath))
                {
                    // Keys and values were escaped with EscapeDataString on save, which turns a
                    // tab into %09, so a tab inside either cannot split a line into extra fields.
                    string[] parts = line.Split('\t');
                    string key = Uri.UnescapeDataString(parts[1]);
                    string value = Uri.UnescapeDataString(parts[2]);
                    // Any kind but i or f, s included, loads as a string. The invariant culture
                    // matches the writer, so a float saved as "1.5" reads back as 1.5 even where
                    // the device culture writes a decimal comma.
                    switch (parts[0])
                    {
                        case "i": _values[key] = int.Parse(value, CultureInfo.InvariantCulture); break;
                        case "f": _values[key] = float.Parse(value, CultureInfo.InvariantCulture); break;
                        default: _values[key] = value; break;
                    }
                }
            }
            IsInited = true;
        }

        private static string _FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "UserConfig.txt"); }
        }

        public void SaveValue(string key, float value)
        {
            _Set(key, value);
        }

        public void SaveValue(string key, string value)
        {
            _Set(key, value);
        }

        public void SaveValue(string key, int value)
        {
            _Set(key, value);
        }

        private void _Set(string key, object value)
        {
            _values[key] = value;
            IsModify = true;
        }

        /// <summary>
        /// A value kept under the key as another kind counts as missing.
        /// </summary>
        public float LoadValue(string key, float defaultValue)
        {
            object value;
            // The type test makes kinds strict: after SaveValue("vol", 3), LoadValue("vol", 0.5f)
            // returns 0.5, because the boxed int is not a float.
            return _values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public string LoadValue(string key, string defaultValue)
        {
            object value;
            return _values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public int LoadValue(string key, int defaultValue)
        {
            object value;
            return _values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public void DeleteValue(string key)
        {
            // IsModify goes up only when the key was there, so deleting a missing key marks
            // nothing as changed.
            if (_values.Remove(key))
            {
                IsModify = true;
            }
        }

        public void SaveImmediately()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in _values)
            {
                // A null string kept by SaveValue writes as kind s with an empty value, because
                // Convert.ToString gives an empty string for null. It therefore reads back as ""
                // rather than null.
                string kind = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string value = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                lines.Add(kind + "\t" + Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(value ?? string.Empty));
            }
            // The whole file is replaced by the current dictionary, so keys removed with
            // DeleteValue vanish from disk too. IsModify is not cleared here.
            File.WriteAllLines(_FilePath, lines);
        }

        public bool IsInited { get; private set; }

        public bool IsModify { get; set; }
    }
}
