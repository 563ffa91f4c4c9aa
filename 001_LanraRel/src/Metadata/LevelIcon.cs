/*
 * Loads eight string arrays from a stream. Each array is written as an Int32 count followed by
 * that many strings, with no per-entry presence flag, so the loader leaves no element null. The
 * arrays are read in declaration order, each normal variant before its boss variant. The writer
 * must use exactly the same order, because nothing in the stream marks where one array ends and
 * the next begins.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class LevelIcon : IMetadata, ILoadable
	{
			public string[] lock_back;
			public string[] boss_lock_back;
			public string[] lock_symbol;
			public string[] boss_lock_symbol;
			public string[] level_back;
			public string[] boss_level_back;
			public string[] level_symbol;
			public string[] boss_level_symbol;
		public LevelIcon()
		{
		}
		public void Load(IOctetsReader reader)
		{
			// A count of zero gives an empty array, not null. A negative count makes the array
			// allocation throw before any string is read.
			lock_back = new string[reader.ReadInt32()];
			for (int i=0; i<lock_back.Length; i++)
			{
				lock_back[i] = reader.ReadString();
			}
			boss_lock_back = new string[reader.ReadInt32()];
			for (int i=0; i<boss_lock_back.Length; i++)
			{
				boss_lock_back[i] = reader.ReadString();
			}
			lock_symbol = new string[reader.ReadInt32()];
			for (int i=0; i<lock_symbol.Length; i++)
			{
				lock_symbol[i] = reader.ReadString();
			}
			boss_lock_symbol = new string[reader.ReadInt32()];
			for (int i=0; i<boss_lock_symbol.Length; i++)
			{
				boss_lock_symbol[i] = reader.ReadString();
			}
			level_back = new string[reader.ReadInt32()];
			for (int i=0; i<level_back.Length; i++)
			{
				level_back[i] = reader.ReadString();
			}
			boss_level_back = new string[reader.ReadInt32()];
			for (int i=0; i<boss_level_back.Length; i++)
			{
				boss_level_back[i] = reader.ReadString();
			}
			level_symbol = new string[reader.ReadInt32()];
			for (int i=0; i<level_symbol.Length; i++)
			{
				level_symbol[i] = reader.ReadString();
			}
			boss_level_symbol = new string[reader.ReadInt32()];
			for (int i=0; i<boss_level_symbol.Length; i++)
			{
				boss_level_symbol[i] = reader.ReadString();
			}
		}
		public ushort GetMetadataType()
		{
			return 10356;
		}
	}
}
