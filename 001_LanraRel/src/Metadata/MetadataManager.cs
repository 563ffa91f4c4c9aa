using System;
using System.Collections.Generic;
using System.IO;
using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// Holds the loaded metadata: one Config per class and one TemplateTable per Template class.
	/// </summary>
	/// <remarks>
	/// Metadata file (base and increment alike): int32 version, int32 record count, then each
	/// record as its uint16 metadata type followed by the fields its Load method reads.
	/// </remarks>
	public class MetadataManager : IDisposable
	{
		public static MetadataManager Instance { get; set; }

		private readonly Dictionary<Type, Config> _configs = new Dictionary<Type, Config>();
		private readonly Dictionary<Type, TemplateTable> _templateTables = new Dictionary<Type, TemplateTable>();
		private int _metadataVersion;
		private readonly LoadAid _loadAid = new LoadAid();
		private bool _isXmlMetadata;

		/// <summary>
		/// Set by EnableXmlMetadata. This build has no XML metadata reader: loading stays binary.
		/// </summary>
		public bool IsXmlMetadata
		{
			get { return _isXmlMetadata; }
		}

		public void EnableXmlMetadata()
		{
			_isXmlMetadata = true;
		}

		/// <summary>
		/// Reads the metadata file at path over what is already loaded, as LoadRawStream.
		/// </summary>
		public void Deserialize(string path)
		{
			LoadRawStream(File.OpenRead(path), false);
		}

		/// <summary>
		/// Metadata texts are loaded as they are shown (LocaleText.text); this build holds no
		/// table of other languages, so no text changes.
		/// </summary>
		public void TranslateLocaleText(string locale)
		{
		}

		/// <summary>
		/// Reads a whole metadata file over what is already loaded; a record replaces the config
		/// of its class or the template with its id. The stream is closed unless leaveOpen.
		/// Returns the number of records read.
		/// </summary>
		public int LoadRawStream(Stream stream, bool leaveOpen)
		{
			try
			{
				_loadAid.Append(stream);
				OctetsReader reader = _loadAid;
				_metadataVersion = reader.ReadInt32();
				int count = reader.ReadInt32();
				for (int i = 0; i < count; ++i)
				{
					ushort type = reader.ReadUInt16();
					long position = reader.BaseStream.Position;
					IMetadata metadata = MetaFactory.Create(type);
					((ILoadable)metadata).Load(reader);
					_Add(metadata);
					Template template = metadata as Template;
					_loadAid.Index(type, template != null ? template.id : 0, position);
				}
				return count;
			}
			finally
			{
				if (!leaveOpen)
				{
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// Applies an increment file on top of the base metadata; its version becomes current.
		/// </summary>
		public void LoadIncreamentStream(Stream stream)
		{
			LoadRawStream(stream, false);
		}

		private void _Add(IMetadata metadata)
		{
			Template template = metadata as Template;
			if (template != null)
			{
				TemplateTable table;
				if (!_templateTables.TryGetValue(template.GetType(), out table))
				{
					table = new TemplateTable();
					_templateTables.Add(template.GetType(), table);
				}
				table[template.id] = template;
				return;
			}

			Config config = metadata as Config;
			if (config != null)
			{
				_configs[config.GetType()] = config;
				return;
			}

			throw new InvalidDataException("Metadata type " + metadata.GetMetadataType() + " is neither a config nor a template");
		}

		public int GetMetadataVersion()
		{
			return _metadataVersion;
		}

		/// <summary>
		/// Returns null when no config of that class was loaded; unless suppressErrors, that is
		/// also written to the error log.
		/// </summary>
		public T GetConfig<T>(bool suppressErrors = false) where T : Config
		{
			return (T)GetConfig(typeof(T), suppressErrors);
		}

		public Config GetConfig(Type type, bool suppressErrors)
		{
			Config config;
			if (!_configs.TryGetValue(type, out config) && !suppressErrors)
			{
				Console.Error.WriteLine("Metadata config {0} is not loaded", type.Name);
			}
			return config;
		}

		/// <summary>
		/// Returns null when no template of that class has the id.
		/// </summary>
		public T GetTemplate<T>(int id) where T : Template
		{
			return (T)GetTemplate(typeof(T), id);
		}

		public Template GetTemplate(Type type, int id)
		{
			TemplateTable table;
			Template template = null;
			if (_templateTables.TryGetValue(type, out table))
			{
				table.TryGetValue(id, out template);
			}
			return template;
		}

		/// <summary>
		/// Returns null when no template of that class was loaded; unless suppressErrors, that is
		/// also written to the error log.
		/// </summary>
		public TemplateTable GetTemplateTable<T>(bool suppressErrors = false) where T : Template
		{
			return GetTemplateTable(typeof(T), suppressErrors);
		}

		public TemplateTable GetTemplateTable(Type type, bool suppressErrors)
		{
			TemplateTable table;
			if (!_templateTables.TryGetValue(type, out table) && !suppressErrors)
			{
				Console.Error.WriteLine("Metadata templates {0} are not loaded", type.Name);
			}
			return table;
		}

		/// <summary>
		/// Forgets every loaded config and template.
		/// </summary>
		public void Clear()
		{
			_configs.Clear();
			_templateTables.Clear();
			_metadataVersion = 0;
			_loadAid.Clear();
		}

		/// <summary>
		/// The reader over the files the current manager has loaded.
		/// </summary>
		public static LoadAid GetGlobalLoadAid()
		{
			return Instance._loadAid;
		}

		public void Dispose()
		{
			Clear();
		}
	}
}
