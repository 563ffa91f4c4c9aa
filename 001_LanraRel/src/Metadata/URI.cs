/*
 * Wraps one path string read by Load. The implicit conversions let a URI stand where a string is
 * used and the other way round, mapping null to null.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class URI : global::Metadata.IMetadata, global::Metadata.ILoadable
	{
		public string path;

		public URI()
		{
		}

		public void Load(global::Unique.IO.IOctetsReader reader)
		{
			this.path = reader.ReadString();
		}

		public ushort GetMetadataType()
		{
			return 10767;
		}

		public static implicit operator string(global::Metadata.URI obj)
		{
			bool isNull = obj == null;
			string result;
			if (isNull)
			{
				result = null;
			}
			else
			{
				result = obj.path;
			}
			return result;
		}

		public static implicit operator global::Metadata.URI(string obj)
		{
			bool isNull = obj == null;
			global::Metadata.URI result;
			if (isNull)
			{
				result = null;
			}
			else
			{
				// Every conversion of a non-null string creates a new URI, so two conversions of
				// the same string give distinct objects.
				result = new global::Metadata.URI
				{
					path = obj
				};
			}
			return result;
		}
	}
}
