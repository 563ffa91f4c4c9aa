/*
 * Parses a comma-separated list of DLL entries into three parallel lists (name, byte size and MD5)
 * that share one index. It also checks file contents against the MD5 listed for a name. Entries
 * come from downloaded bytes or from a local file, and Save writes them back in the same line
 * format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Unique;

namespace Unique
{
    public class DllVersionFile
    {
        List<string> _keys;
        List<long> _sizes;
        List<string> _md5s;


        public DllVersionFile(byte[] bytes)
        {
            _keys = new List<string>();
            _sizes = new List<long>();
            _md5s = new List<string>();
            string jsonString = bytes.ToUtf8Ex();
            // Splits only on '\n'; for "a.dll,1024,abc,\r" the '\r' lands in the fourth field, so
            // key, size and md5 stay clean.
            _Load(jsonString.Split('\n'));
        }

        public DllVersionFile(string path)
        {
            _keys = new List<string>();
            _sizes = new List<long>();
            _md5s = new List<string>();
            if (File.Exists(path))
            {
                var lines = File.ReadAllLines(path);
                _Load(lines);
            }
        }

        public void Save(string path)
        {
            var lines = new string[_keys.Count];
            for (int i = 0; i < _keys.Count; i++)
            {
                // Writes key,size,md5, with a trailing comma; _Load reads back only fields 0 to 2,
                // so the extra empty field is ignored.
                lines[i] = _keys[i] + ',' + _sizes[i] + ',' + _md5s[i] + ',';
            }

            FileTools.WriteAllLinesSafely(path, lines);
        }

        void _Load(string[] lines)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                string[] _splits;
                string key;
                long size;
                string md5;
                string line = lines[i];
                if (String.IsNullOrEmpty(line)) { continue; }
                _splits = line.Split(',');
                key = _splits[0];
                // Each non-empty line needs at least a name and a size; a missing second field or
                // a non-numeric size throws and stops the load.
                size = Convert.ToInt64(_splits[1]);
                md5 = string.Empty;
                // The MD5 is optional; without it the entry's md5 stays empty.
                if (_splits.Length > 2)
                {
                    md5 = _splits[2];
                }
                {
                    // Entries named GameLogic.dll are dropped here, so they never appear in Keys,
                    // Sizes or Md5s.
                    if (key == "GameLogic.dll")
                        continue;
                }
                _keys.Add(key);
                _sizes.Add(size);
                _md5s.Add(md5);
            }
        }

        public bool VerifyFileDigest(string path, string fileName)
        {
            string localMd5 = Md5sum.Instance.GetHexDigest32(File.ReadAllBytes(path));
            string remoteMd5 = _GetMd5(fileName);
            // Plain string equality, so the listed MD5 must use the same hex letter case that
            // GetHexDigest32 produces.
            return localMd5 == remoteMd5;
        }

        public bool VerifyFileDigest(byte[] bytes, string filename)
        {
            string localMd5 = Md5sum.Instance.GetHexDigest32(bytes);
            string remoteMd5 = _GetMd5(filename);
            Console.WriteLine("VerifyFileDigest file:" + filename + " local md5:" + localMd5 + " remote md5:" + remoteMd5);
            if (remoteMd5 != localMd5)
            {
                return false;
            }
            return true;
        }

        private string _GetMd5(string key)
        {
            // Takes the first matching entry's MD5; when the name is not listed, callers compare
            // the local digest with an empty string.
            string md5 = string.Empty;
            for (int i = 0; i < _keys.Count; ++i)
            {
                if (_keys[i] == key && _md5s.Count > i)
                {
                    md5 = _md5s[i];
                    break;
                }
            }
            return md5;
        }

        public List<string> Keys 
        { 
            get { return _keys; }
        }
        public List<long> Sizes
        {
            get { return _sizes; }
        }
        public List<string> Md5s
        {
            get { return _md5s; }
        }
        public int Count
        {
            get { return _keys.Count; }
        }
    }
}
