/*
 * Keeps a table from local path to MappingInfo. The table is filled by parsing tab-separated
 * mapping text and written back in the same format. AddMappingFile sends each line through
 * _ParseLine, and a later line or file replaces any entry with the same path. Every read and write
 * of the dictionary locks on it, so calls from different threads see it in a consistent state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Unique.Web
{
	/// <summary>
	/// 资源映射表：localPath到MappingInfo。映射文件为UTF-8文本，每行一项，以Tab分隔：
	/// localPath, digest, loadType, selfSize, compressedSize, totalSize, idExpansion（后几列可省略）。
	/// 空行和以#开头的行忽略。
	/// </summary>
	public class MappingDB
	{
		/// <summary>
		/// Adds or replaces the entries of a mapping file; an entry without a load type gets
		/// loadType.
		/// </summary>
		public void AddMappingFile(byte[] bytes, LoadType loadType)
		{
			// Null or empty input adds nothing and logs nothing.
			if( null == bytes || bytes.Length == 0 )
			{
				return;
			}

			var text = Encoding.UTF8.GetString( bytes );
			using( var reader = new StringReader( text ) )
			{
				string line;
				var lineNumber = 0;
				while( null != (line = reader.ReadLine()) )
				{
					// Skipped lines are counted too, so a warning gives the line's position in the
					// file.
					++lineNumber;
					// Trimming a byte order mark lets the first path of a file saved with one
					// still parse.
					line = line.Trim( '\r', ' ', '\uFEFF' );
					if( line.Length == 0 || line[0] == '#' )
					{
						continue;
					}

					var info = _ParseLine( line, loadType );
					if( null == info )
					{
						Console.Warning.WriteLine( "[MappingDB.AddMappingFile()] bad line {0}: {1}", lineNumber, line );
						continue;
					}

					// Each entry is locked separately, so a concurrent reader may see a file only
					// partly added.
					lock( _infos )
					{
						_infos[info.localPath] = info;
					}
				}
			}
		}

		public bool TryGetMappingInfo(string localPath, out MappingInfo info)
		{
			info = null;
			if( null == localPath )
			{
				return false;
			}

			lock( _infos )
			{
				return _infos.TryGetValue( localPath, out info );
			}
		}

		public IList<MappingInfo> GetAllMappingInfos()
		{
			lock( _infos )
			{
				// Returns a copy, so callers can enumerate it without the lock while entries are
				// still being added.
				return new List<MappingInfo>( _infos.Values );
			}
		}

		/// <summary>
		/// The table in the mapping file format, entries sorted by local path.
		/// </summary>
		internal byte[] ToBytes()
		{
			var infos = GetAllMappingInfos();
			var sorted = new List<MappingInfo>( infos );
			// Ordinal order is the same under every culture; for example, "B/x" sorts before
			// "a/x".
			sorted.Sort( (a, b) => string.CompareOrdinal( a.localPath, b.localPath ) );
			var sb = new StringBuilder();
			foreach( var info in sorted )
			{
				// All seven columns are written, so on reading back, totalSize comes from its own
				// column instead of being copied from selfSize.
				sb.Append( info.localPath ).Append( '\t' )
					.Append( info.digest ).Append( '\t' )
					.Append( info.loadType.ToString() ).Append( '\t' )
					.Append( info.selfSize.ToString( CultureInfo.InvariantCulture ) ).Append( '\t' )
					.Append( info.compressedSize.ToString( CultureInfo.InvariantCulture ) ).Append( '\t' )
					.Append( info.totalSize.ToString( CultureInfo.InvariantCulture ) ).Append( '\t' )
					.Append( info.idExpansion.ToString( CultureInfo.InvariantCulture ) ).Append( '\n' );
			}

			return Encoding.UTF8.GetBytes( sb.ToString() );
		}

		private static MappingInfo _ParseLine(string line, LoadType defaultLoadType)
		{
			var cells = line.Split( '\t' );
			// Split always returns at least one cell; a line starting with a tab has an empty path
			// and is rejected.
			var localPath = cells[0].Trim();
			if( localPath.Length == 0 )
			{
				return null;
			}

			var digest = cells.Length > 1 ? cells[1].Trim() : string.Empty;
			var loadType = defaultLoadType;
			// An empty cell keeps the default load type. An unknown name rejects the whole line,
			// while Enum.TryParse ignores case and also takes a number such as "1".
			if( cells.Length > 2 && cells[2].Trim().Length > 0 && !Enum.TryParse( cells[2].Trim(), true, out loadType ) )
			{
				return null;
			}

			long selfSize = 0, compressedSize = 0, totalSize = 0;
			var idExpansion = 0;
			// Missing trailing cells stay 0, and an empty size cell is 0 through _TryParse. Text
			// like "12kb" rejects the line, and so does an empty seventh cell, since int.TryParse
			// fails on it.
			if( (cells.Length > 3 && !_TryParse( cells[3], out selfSize ))
				|| (cells.Length > 4 && !_TryParse( cells[4], out compressedSize ))
				|| (cells.Length > 5 && !_TryParse( cells[5], out totalSize ))
				|| (cells.Length > 6 && !int.TryParse( cells[6].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out idExpansion )) )
			{
				return null;
			}

			// Without a total column, as in "a.txt\td\tLocal\t300", totalSize becomes selfSize,
			// 300. A total column that is present is kept as parsed, even when it is empty and
			// reads as 0.
			if( cells.Length <= 5 )
			{
				totalSize = selfSize;
			}

			return new MappingInfo( localPath, digest, loadType, selfSize, compressedSize, totalSize, idExpansion );
		}

		private static bool _TryParse(string cell, out long value)
		{
			// Surrounding whitespace is allowed, and NumberStyles.Integer also accepts a leading
			// sign, so "-5" parses.
			cell = cell.Trim();
			if( cell.Length == 0 )
			{
				value = 0;
				return true;
			}

			return long.TryParse( cell, NumberStyles.Integer, CultureInfo.InvariantCulture, out value );
		}

		/// <summary>
		/// Keyed by exact, case-sensitive local path; it is also the object every method locks on.
		/// </summary>
		private readonly Dictionary<string, MappingInfo> _infos = new Dictionary<string, MappingInfo>();
	}
}
