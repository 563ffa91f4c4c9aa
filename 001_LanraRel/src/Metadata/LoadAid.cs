using System.Collections.Generic;
using System.IO;
using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// Reader over the bytes of every metadata file MetadataManager has loaded, with the position
	/// of each record's fields by metadata type and id (a config's id is 0), so a record can be
	/// read again field by field.
	/// </summary>
	public class LoadAid : OctetsReader
	{
		private readonly Dictionary<ushort, Dictionary<int, long>> _positions = new Dictionary<ushort, Dictionary<int, long>>();

		public LoadAid()
			: base(new MemoryStream())
		{
		}

		/// <summary>
		/// Copies a whole file to the end of the bytes and leaves the reader at its start.
		/// </summary>
		internal void Append(Stream stream)
		{
			long start = BaseStream.Length;
			BaseStream.Position = start;
			stream.CopyTo(BaseStream);
			BaseStream.Position = start;
		}

		internal void Index(ushort type, int id, long position)
		{
			Dictionary<int, long> ids;
			if (!_positions.TryGetValue(type, out ids))
			{
				ids = new Dictionary<int, long>();
				_positions.Add(type, ids);
			}
			ids[id] = position;
		}

		internal void Clear()
		{
			_positions.Clear();
			BaseStream.SetLength(0);
		}

		public IEnumerable<int> EnumerateIDs(ushort type)
		{
			Dictionary<int, long> ids;
			return _positions.TryGetValue(type, out ids) ? ids.Keys : (IEnumerable<int>)new int[0];
		}

		/// <summary>
		/// Moves to the first field of the record; false, and the position unchanged, when no
		/// record of that type has the id.
		/// </summary>
		public bool Seek(ushort type, int id)
		{
			Dictionary<int, long> ids;
			long position;
			if (!_positions.TryGetValue(type, out ids) || !ids.TryGetValue(id, out position))
			{
				return false;
			}
			BaseStream.Position = position;
			return true;
		}

		/// <summary>
		/// The metadata files keep each text inside its record; there is no separate text table.
		/// </summary>
		public string[] GetTexts()
		{
			return new string[0];
		}
	}
}
