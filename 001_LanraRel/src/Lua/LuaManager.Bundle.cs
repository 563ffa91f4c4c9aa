using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LuaInterface;
using Unique.IO;

namespace Lua
{
	/// <summary>
	/// The script bundle: a little-endian header (svn revision and git revision as
	/// length-prefixed UTF-8 strings, an int32 chunk count, then each chunk's name and int32 byte
	/// size) followed by the chunks' Lua source or bytecode in header order. Require(name) runs
	/// the chunk of that module name once and keeps its result in package.loaded.
	/// </summary>
	public partial class LuaManager
	{
		public string svnRevision;
		public string gitRevision;

		Stream _bundleStream;
		readonly Dictionary<string, long> _chunkOffsets = new Dictionary<string, long>();
		readonly Dictionary<string, int> _chunkSizes = new Dictionary<string, int>();
		readonly Dictionary<string, byte[]> _chunks = new Dictionary<string, byte[]>();
		bool _chunksLoaded;

		/// <summary>
		/// True once OnBundleLoaded has run.
		/// </summary>
		public bool ChunksLoaded
		{
			get { return _chunksLoaded; }
		}

		/// <summary>
		/// Reads the header and keeps the stream; chunks are read when first required.
		/// </summary>
		public void LoadRawHeader(Stream stream)
		{
			BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true);
			List<KeyValuePair<string, int>> entries = _ReadHeader(reader, true);
			long offset = stream.Position;
			foreach (KeyValuePair<string, int> entry in entries)
			{
				_chunkOffsets[entry.Key] = offset;
				_chunkSizes[entry.Key] = entry.Value;
				_chunks.Remove(entry.Key);
				offset += entry.Value;
			}
			_bundleStream = stream;
		}

		/// <summary>
		/// Reads a whole bundle into memory.
		/// </summary>
		public void LoadFromBinary(OctetsReader reader)
		{
			_ReadChunks(reader, true);
		}

		/// <summary>
		/// Lays a bundle over the loaded one: its chunks replace those of the same name.
		/// </summary>
		public void LoadAddBinary(OctetsReader reader)
		{
			_ReadChunks(reader, false);
		}

		/// <summary>
		/// Reads the header; the base bundle's revisions are kept, an overlay's are skipped.
		/// </summary>
		List<KeyValuePair<string, int>> _ReadHeader(BinaryReader reader, bool isBase)
		{
			string svn = reader.ReadString();
			string git = reader.ReadString();
			if (isBase)
			{
				svnRevision = svn;
				gitRevision = git;
			}
			int count = reader.ReadInt32();
			List<KeyValuePair<string, int>> entries = new List<KeyValuePair<string, int>>(count);
			for (int i = 0; i < count; i++)
			{
				string name = reader.ReadString();
				entries.Add(new KeyValuePair<string, int>(name, reader.ReadInt32()));
			}
			return entries;
		}

		void _ReadChunks(BinaryReader reader, bool isBase)
		{
			foreach (KeyValuePair<string, int> entry in _ReadHeader(reader, isBase))
			{
				_chunks[entry.Key] = reader.ReadBytes(entry.Value);
				_chunkOffsets.Remove(entry.Key);
			}
		}

		byte[] _GetChunk(string name)
		{
			byte[] bytes;
			if (_chunks.TryGetValue(name, out bytes))
			{
				return bytes;
			}
			long offset;
			if (_bundleStream == null || !_chunkOffsets.TryGetValue(name, out offset))
			{
				return null;
			}
			bytes = new byte[_chunkSizes[name]];
			_bundleStream.Position = offset;
			int read = 0;
			while (read < bytes.Length)
			{
				int n = _bundleStream.Read(bytes, read, bytes.Length - read);
				if (n <= 0)
				{
					throw new EndOfStreamException("lua chunk " + name + " is cut short");
				}
				read += n;
			}
			_chunks[name] = bytes;
			return bytes;
		}

		/// <summary>
		/// Leaves the module on the stack of the thread that is calling into C#: the value in
		/// package.loaded, or else the result of running its chunk (true if it returns nothing).
		/// A missing module or an error in it is raised as a Lua error.
		/// </summary>
		public void PackageRequire(string name)
		{
			IntPtr L = _luaState.CurrentThread;
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_remove(L, -2);
			LuaDLL.lua_getfield(L, -1, name);
			if (!LuaDLL.lua_isnil(L, -1))
			{
				LuaDLL.lua_remove(L, -2);
				return;
			}
			LuaDLL.lua_pop(L, 1);
			byte[] chunk = _GetChunk(name);
			if (chunk == null)
			{
				LuaDLL.lua_pop(L, 1);
				throw new LuaException("module '" + name + "' not found in the lua bundle");
			}
			int top = LuaDLL.lua_gettop(L);
			_luaState.pushCSFunction(_luaState.tracebackFunction);
			if (LuaDLL.luaL_loadbuffer(L, chunk, chunk.Length, "@" + name) != 0
				|| LuaDLL.lua_pcall(L, 0, 1, top + 1) != 0)
			{
				string message = LuaDLL.lua_tostring(L, -1);
				LuaDLL.lua_settop(L, top - 1);
				throw new LuaScriptException(message, name);
			}
			LuaDLL.lua_remove(L, top + 1);
			if (LuaDLL.lua_isnil(L, -1))
			{
				LuaDLL.lua_pop(L, 1);
				LuaDLL.lua_pushboolean(L, true);
			}
			LuaDLL.lua_pushvalue(L, -1);
			LuaDLL.lua_setfield(L, top, name);
			LuaDLL.lua_remove(L, top);
		}

		/// <summary>
		/// Marks the chunks loaded and runs the main chunk, which brings up the script modules.
		/// </summary>
		public void OnBundleLoaded(string mainChunk)
		{
			_chunksLoaded = true;
			IntPtr L = _luaState.L;
			int top = LuaDLL.lua_gettop(L);
			try
			{
				PackageRequire(mainChunk);
			}
			catch (LuaException e)
			{
				System.Console.Error.WriteLine("[LuaManager.OnBundleLoaded()] {0}", e.Message);
			}
			LuaDLL.lua_settop(L, top);
		}
	}
}
