/*
 * Runs the engine subsystems for an effect-editing scene around a single previewed character.
 * Construction starts the main module, the web base URL and audio, then sets IsReady. Each frame,
 * Tick advances the main module, the character, models, effects and the audio listener in that
 * order, and Destroy undoes the setup. The editor loads models into a lazily created HostPlayer
 * and plays edited GFXActionData on it, replacing any action of the same name.
 */
using UnityEngine;
using Unique.Web;
using Unique.Audio;
using Client.Character;

namespace Unique
{
	public class GFXActionEditorGame
	{
		public static bool IsReady = false;

		public static GFXActionEditorGame Instance
		{
			get{	return Creator._instance;	}
		}
		
		readonly private UniqueMain _uniqueMain;
		private Character _character;
		
		/// <summary>
		/// Holds the instance in a nested static field, so the constructor runs at most once.
		/// </summary>
		private class Creator
		{
			public readonly static GFXActionEditorGame _instance = new GFXActionEditorGame();
		}
		
		private GFXActionEditorGame()
		{
			_uniqueMain = UniqueMain.Instance;
			_uniqueMain.Init();
			WebManager.SetBaseUrl(PathTools.DefaultBaseUrl);
			AudioEngine.Init();
			AudioEngine.LoadInitBank();
			IsReady = true;
		}
		
		public void Tick(float deltaTime)
		{
			_uniqueMain.Tick(deltaTime);
			
			if(_character != null)
			{
				_character.Tick(deltaTime);
			}
			
			ModelManager.Instance.Tick(deltaTime);
			GFXManager.Instance.Tick(deltaTime);
			
			// Camera.main must exist here, or Tick throws after the other systems have already
			// advanced.
			Transform ct = Camera.main.transform;
			AudioEngine.UpdateListener(ct.position, ct.forward, ct.up);
		}
		
		public void LateTick(float deltaTime)
		{
			AudioEngine.LateUpdate();
		}

		public void OnApplicationFocus(bool focus)
		{
			AudioEngine.OnApplicationFocus(focus);
		}

		public void OnApplicationPause(bool pause)
		{
			AudioEngine.OnApplicationPause(pause);
		}
		
		/// <summary>
		/// IsReady drops first; then the character, effects and models go before the main module
		/// and audio shut down.
		/// </summary>
		public void Destroy()
		{
			IsReady = false;

			if(_character != null)
			{
				_character.Destroy();
				_character = null;
			}
			
			GFXManager.Instance.DestroyAllGFX();
			ModelManager.Instance.DestroyAllModel();
			_uniqueMain.Dispose();
			AudioEngine.OnApplicationQuit();
		}

		public void SetGFXLODLevel(GFXLODLevel level)
		{
			GFXPathTools.SetLODLevel(level);
		}
		
		public void ReloadModel(string path)
		{
			if(_character == null)
			{
				_character = new HostPlayer();
			}
			
			_character.LoadModel(path);
		}

		public void LoadChildModel(int index, ChildModelInfo child)
		{
			if(_character == null)
			{
				_character = new HostPlayer();
			}
			
			_character.LoadChildModel(index, child);
		}
		
		public void PlayGFXAction(GFXActionData data)
		{
			if(data != null && _character != null && _character.GetModel() != null)
			{
				Model model = _character.GetModel();
				
				// Removing first lets an edited action with an existing name take effect;
				// ForceAction then starts it by that name.
				model.RemoveGFXAction(data.Name);
				model.AddGFXAction(data);
				
				_character.ForceAction(data.Name);
			}
		}
		
		public void StopGFXAction(string action)
		{
			if(_character != null)
			{
				_character.StopForceAction();
				_character.StopSFX();
			}
		}

		public void RemoveGFXAction(string action)
		{
			if(_character != null && _character.GetModel() != null)
			{
				Model model = _character.GetModel();
				
				model.RemoveGFXAction(action);
			}
		}

		public bool IsPlayingGFXAction(string action)
		{
			if(_character != null && _character.GetModel() != null)
			{
				Model model = _character.GetModel();
				
				return model.IsPlayingGFXAction(action);
			}
			
			return false;
		}	

		public Transform GetCharacterTransform()
		{
			if(_character != null)
			{
				return _character.GetModel()._UnityGameObject.transform;
			}

			// Returns null only when no character has been created yet.
			return null;
		}
	}
}
