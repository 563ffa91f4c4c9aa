/*
 * Keeps the single loaded skill-animation database and answers lookups by model and action name.
 * Loading either imports a stream directly or reads a base file and applies an increment file on
 * top. For each model the result holds a reader position that is not parsed yet. Every lookup
 * first calls ProcessModel, which parses a model's map on first use and stores it in Database, so
 * each model is read at most once. The readers stay open for these later reads until Dispose
 * closes them and empties both tables.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Unique.Web;

namespace Unique
{
	public class GFXActionDataManager
	{
		/// <summary>
		/// Captures the two arrays so the load can be started later through a parameterless call.
		/// </summary>
		public class ThreadObject
		{
			private byte[] _oriBytes;
			private byte[] _incBytes;

			public ThreadObject(byte[] oriBytes, byte[] incBytes)
			{
				_oriBytes = oriBytes;
				_incBytes = incBytes;
			}

			public void AsyncLoad()
			{
				GFXActionDataManager.Instance.LoadGFXFromBytes(_oriBytes, _incBytes);
			}
		}

		private GFXActionDatabase _database;
		
		public static readonly GFXActionDataManager Instance = new GFXActionDataManager();

		/// <summary>
		/// Set only by OnLoaded; the loading methods here do not change it.
		/// </summary>
		public bool IsLoaded { get; private set; }

		private GFXActionDataManager()
		{
			_database = new GFXActionDatabase();
		}
		
		public void OnLoaded()
		{
			this.IsLoaded = true;
		}
		
		public void Dispose()
		{
			if(_database != null)
			{
				// destroy all FileStream and BinaryReader
				if(_database.descs != null)
				{
					// A set is used because several models may share one reader, so each reader is
					// closed once.
					var list = new HashSet<BinaryReader> ();

					foreach(var item in _database.descs)
					{
						list.Add(item.Value.binaryReader);
					}

					foreach(var item in list)
					{
						item.BaseStream.Dispose();
                        item.DisposeEx();
                    }

					_database.descs.Clear();
				}

				// clear database
				_database.Database.Clear();
			}
		}

		public void LoadGFXActionDatabaseBinary(Stream stream)
		{
			_database = GFXActionBinaryReader.ImportGFXActionDatabase(stream);
		}

		/// <summary>
		/// On any exception the message goes to standard error and _database keeps its previous
		/// contents. The new database replaces it only after both the base import and the increment
		/// succeed.
		/// </summary>
		public void LoadGFXFromBytes(byte[] _oriBytes, byte[] _incBytes)
		{
			var baseMappingInfo = WebManager.GetMappingInfo("DataVersion/Skill/skillanim.bin");
			var basePath = baseMappingInfo.GetFullPath();
			var incMappingInfo = WebManager.GetMappingInfo("DataVersion/Skill/skillanim.inc.bin");
			var incPath = incMappingInfo.GetFullPath();

			// create streams
			Stream baseStream = new FileStream(basePath, FileMode.Open, FileAccess.Read, FileShare.Read);
			Stream incStream = new FileStream(incPath, FileMode.Open, FileAccess.Read, FileShare.Read);
			
			try
			{
				GFXActionDatabase db = GFXActionBinaryReader.ImportGFXActionDatabase(baseStream);
				
				GFXActionBinaryReader.IncrementGFXAction(db, incStream);
				
				_database = db;
			}
			catch(Exception e)
			{
				Console.Error.WriteLine(e.Message);
			}
		}

		public ThreadObject CreatAsyncLoader(byte[] oriBytes, byte[] incBytes)
		{
			return new ThreadObject(oriBytes, incBytes);
		}

		public GFXActionDataMap GetGFXActionDataMap(string model)
		{
			if(!string.IsNullOrEmpty(model))
			{
				ProcessModel(model);

				if(_database.Database.ContainsKey(model))
				{
					return _database.Database[model];
				}
			}
			
			return null;
		}

		public bool HasAction(string model, string name)
		{
			if(!string.IsNullOrEmpty(model) && !string.IsNullOrEmpty(name))
			{
				ProcessModel(model);
				
				if(_database.Database.ContainsKey(model))
				{
					GFXActionDataMap map = _database.Database[model];
					
					if(map.ActionMap.ContainsKey(name))
					{
						return true;
					}
				}
			}

			return false;
		}

		public string GetActionPath(string model, string name)
		{
			if(!string.IsNullOrEmpty(model) && !string.IsNullOrEmpty(name))
			{
				ProcessModel(model);
			
				if(_database.Database.ContainsKey(model))
				{
					GFXActionDataMap map = _database.Database[model];
					
					if(map.ActionMap.ContainsKey(name))
					{
						return map.ActionMap[name];
					}
				}
			}
		
			// A miss returns an empty string rather than null.
			return string.Empty;
		}

		public bool HasGFXActionData(string model, string name)
		{
			if(!string.IsNullOrEmpty(model) && !string.IsNullOrEmpty(name))
			{
				ProcessModel(model);
				
				if(_database.Database.ContainsKey(model))
				{
					GFXActionDataMap map = _database.Database[model];
					
					if(map.DataMap.ContainsKey(name))
					{
						return true;
					}
				}
			}
			
			return false;
		}

		public GFXActionData GetGFXActionData(string model, string name)
		{
			if(!string.IsNullOrEmpty(model) && !string.IsNullOrEmpty(name))
			{
				ProcessModel(model);
				
				if(_database.Database.ContainsKey(model))
				{
					GFXActionDataMap map = _database.Database[model];
					
					if(map.DataMap.ContainsKey(name))
					{
						return map.DataMap[name];
					}
				}
			}

			return null;
		}

		public void ReadAll()
		{
			if(_database == null)
			{
				Console.Error.WriteLine("_database == null");
				return;
			}

			// ProcessModel adds only to Database, so enumerating descs here is not disturbed.
			foreach(var item in _database.descs)
			{
				ProcessModel(item.Key);
			}
		}

		/// <summary>
		/// model must not be null, since the dictionary lookup rejects null keys; the public
		/// callers check this first. Unknown models are ignored.
		/// </summary>
		public void ProcessModel(string model)
		{
			GFXActionDataMapStreamDesc desc = null;
			
			if (_database.descs.TryGetValue(model, out desc))
			{
				if (!desc.processed)
				{
					// Marked before parsing, so a model whose import throws is not retried on
					// later calls.
					desc.processed = true;
					desc.binaryReader.BaseStream.Position = desc.startPositionAtStream;
					// A string stored at the start position comes before the map data and is
					// skipped.
					desc.binaryReader.ReadString();
					// Add throws on a duplicate key; the processed flag keeps a model from
					// reaching here twice.
					_database.Database.Add(model, GFXActionBinaryReader.ImportGFXActionDataMap(desc.binaryReader));
				}
			}
		}
	}
}
