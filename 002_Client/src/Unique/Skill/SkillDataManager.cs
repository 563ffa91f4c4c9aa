/*
 * Keeps loaded active and passive skill definitions in two dictionaries keyed by ID, and serves
 * lookups, get-or-create, removal and free-ID search over them. Data arrives as binary skill
 * databases read by SkillBinaryReader. One path reads a single stream that replaces what is
 * loaded. The other reads a base buffer and then an incremental buffer whose entries replace base
 * entries with the same ID. The threaded path clears the maps on the calling thread and fills them
 * later through the static Instance.
 */
using System;
using System.Collections.Generic;

namespace Unique.Skill
{
	public class SkillDataManager
	{
		/// <summary>
		/// The skill database and its increment, read in that order by the loading state.
		/// </summary>
		public const string SKILL_LUA_DATA = "DataVersion/Skill/skill_lua_data.bin";
		public const string EFFECT_DATA = "DataVersion/Skill/effect_data.bin";

		private Dictionary<int, SkillData> _skillDataMap;
		private Dictionary<int, PassiveSkillData> _passiveSkillDataMap;

		public SkillDataManager()
		{
			_skillDataMap = new Dictionary<int, SkillData>();
			_passiveSkillDataMap = new Dictionary<int, PassiveSkillData>();
		}

		/// <summary>
		/// Set only by OnLoaded. None of the load methods here set it, and Dispose does not reset
		/// it.
		/// </summary>
		public bool IsLoaded { get; private set; }
		public void OnLoaded()
		{
			IsLoaded = true;
		}

		/// <summary>
		/// ThreadObject.AsyncLoad loads into whichever manager this points to, not into the one
		/// that created the ThreadObject.
		/// </summary>
		public static SkillDataManager Instance { get; protected set; }

		/// <summary>
		/// Only empties both maps. The manager stays usable, and the reload paths call this before
		/// loading.
		/// </summary>
		public void Dispose()
		{
			_skillDataMap.Clear();
			_passiveSkillDataMap.Clear();
		}

		/// <summary>
		/// Replaces everything loaded. The maps are cleared only after a database has been read, so
		/// a null result leaves the previous data in place.
		/// </summary>
		public void LoadSkillDatabaseBinary(System.IO.Stream stream)
		{
			SkillDatabase skillDatabase = Unique.Skill.SkillBinaryReader.ImportSkillDatabase(stream);
			if(skillDatabase != null)
			{
				Dispose();
				LoadBinary(skillDatabase);
			}
			else
			{
				Console.Error.WriteLine("[SkillDataManager] The 'skillDatabase' is null.");
			}

		}

		/// <summary>
		/// Adds to the current maps without clearing them. The base database is applied first and
		/// the increment second, so for a shared ID the increment's entry wins. An exception is
		/// only logged; if it happens after the base was applied, the base entries stay loaded.
		/// </summary>
		public void LoadGFXFromBytes(byte[] _oriBytes, byte[] _incBytes)
		{
			using (System.IO.Stream oriStream = new System.IO.MemoryStream(_oriBytes))
			using (System.IO.Stream incStream = new System.IO.MemoryStream(_incBytes))
			{
				try
				{
					SkillDatabase oriDatabase = Unique.Skill.SkillBinaryReader.ImportSkillDatabase(oriStream);
					LoadBinary(oriDatabase);
					
					SkillDatabase incDatabase = Unique.Skill.SkillBinaryReader.ImportSkillDatabase(incStream);
					LoadBinary(incDatabase);
				}
				catch (System.Exception e)
				{
					Console.Error.WriteLine(e.Message);
				}
			}
		}

		/// <summary>
		/// Clears the maps immediately on the calling thread. AsyncLoad on the returned object
		/// fills them later, so until it finishes the maps are empty or only partly filled.
		/// </summary>
		public ThreadObject CreatAsyncLoader(byte[] oriBytes,byte[] incBytes)
		{
			Dispose();
			return new ThreadObject(oriBytes, incBytes);
		}

		public class ThreadObject
		{
			public ThreadObject(byte[] oriBytes, byte[] incBytes)
			{
				_oriBytes = oriBytes;
				_incBytes = incBytes;
			}

			public void AsyncLoad()
			{
				var skillDataMgr = SkillDataManager.Instance;
				skillDataMgr.LoadGFXFromBytes(_oriBytes, _incBytes);
			}

			private byte[] _oriBytes;
			private byte[] _incBytes;
		}

		/// <summary>
		/// Adds or overwrites entries by ID. Within one database, a later record with a repeated ID
		/// replaces the earlier one.
		/// </summary>
		public void LoadBinary(SkillDatabase database)
		{
			foreach (SkillData skillData in database.SkillData)
			{
				_skillDataMap[skillData.ID] = skillData;
			}
			foreach (PassiveSkillData passiveSkillData in database.PassiveSkillData)
			{
				_passiveSkillDataMap[passiveSkillData.ID] = passiveSkillData;
			}
		}

		public bool HasSkillData(int id)
		{
			return _skillDataMap.ContainsKey(id);
		}

		public SkillData GetSkillData(int id)
		{
			// Returns null for an unknown ID instead of throwing.
			return HasSkillData(id) ? _skillDataMap[id] : null;
		}

		/// <summary>
		/// Get-or-create: an existing skill is returned unchanged. Otherwise a default SkillData
		/// with this ID is stored and returned.
		/// </summary>
		public SkillData CreateSkillData(int id)
		{
			if (HasSkillData(id))
			{
				return _skillDataMap[id];
			}
			else
			{
				SkillData skillData = new SkillData();
				skillData.ID = id;
				_skillDataMap[id] = skillData;
				return skillData;
			}
		}

		/// <summary>
		/// Returns true only when a skill with this ID was present and has been removed.
		/// </summary>
		public bool DestroySkillData(int id)
		{
			var data = GetSkillData(id);
			if (data != null)
			{
				_skillDataMap.Remove(id);
				return true;
			}
			return false;
		}

		public bool HasPassiveSkillData(int id)
		{
			return _passiveSkillDataMap.ContainsKey(id);
		}

		public PassiveSkillData GetPassiveSkillData(int id)
		{
            return HasPassiveSkillData(id) ? _passiveSkillDataMap[id] : null;
		}

		public PassiveSkillData CreatePassiveSkillData(int id)
		{
			if (HasPassiveSkillData(id))
			{
				return _passiveSkillDataMap[id];
			}
			else
			{
				PassiveSkillData passiveSkillData = new PassiveSkillData();
				passiveSkillData.ID = id;
				_passiveSkillDataMap[id] = passiveSkillData;
				return passiveSkillData;
			}
		}

		public bool DestroyPassiveSkillData(int id)
		{
			var data = GetPassiveSkillData(id);
			if (data != null)
			{
				_passiveSkillDataMap.Remove(id);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Finds the smallest unused ID from 1 upward by probing the map. For example, with IDs 1,
		/// 2 and 4 present it returns 3.
		/// </summary>
		public int GetNextSkillID()
		{
			int id = 1;
			while(HasSkillData(id)) id++;
			return id;
		}

		public int GetNextPassiveSkillID()
		{
			int id = 1;
			while(HasPassiveSkillData(id)) id++;
			return id;
		}
	}
}
