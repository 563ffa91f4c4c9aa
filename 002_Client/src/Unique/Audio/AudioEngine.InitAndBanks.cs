/*
 * Brings the Wwise sound engine up and down with the application, and loads its file packages and
 * banks. Init reads the pool sizes, language and base paths from AudioEngine's static fields. It
 * then starts the engine and the callback manager, and builds the IngameAudio object tree that the
 * playback methods post events to, so it must run before the other calls here. LateUpdate is meant
 * to run every frame. File packages are tracked in filePackages by their resolved local path, so
 * UnloadFilePackage can find the id that LoadFilePackage got. OnApplicationQuit stops all sound,
 * terminates the engine and destroys the object tree.
 */
using UnityEngine;
using System;
using Unique.Web;

namespace Unique.Audio
{
	public static partial class AudioEngine
	{
		static public void Init()
		{
			Console.WriteLine("Wwise SoundEngine Initialization...");

			uint Version = AkSoundEngine.GetMajorMinorVersion();
			uint BankHeaderVersion = AkSoundEngine.GetSubminorBuildVersion();

			// Major is in the high 16 bits and minor in the low 16, so 0x00070003 prints as 7.3.
			string strInitVersions = "Sound engine version: " + (Version >> 16) + "." + (Version & 0xffff);
			if (BankHeaderVersion >> 16 != 0)	// Don't print subminor if it is 0. Is usually the case.
				strInitVersions += "." + (BankHeaderVersion >> 16);

			// The low 16 bits of the second value are reported as the bank format version.
			strInitVersions += " / Bank version: " + (BankHeaderVersion & 0xffff) + "\n";
			Console.WriteLine(strInitVersions);


			AkMemSettings memSettings = new AkMemSettings();
			memSettings.uMaxNumPools = 20;

			AkDeviceSettings deviceSettings = new AkDeviceSettings();
			AkSoundEngine.GetDefaultDeviceSettings(deviceSettings);

			AkStreamMgrSettings stmSettings = new AkStreamMgrSettings();
			// Pool sizes in AudioEngine are in KB, so the default streamingPoolSize of 1024
			// becomes 1,048,576 bytes here.
			stmSettings.uMemorySize = (uint)streamingPoolSize * 1024;

			AkInitSettings initSettings = new AkInitSettings();
			AkSoundEngine.GetDefaultInitSettings(initSettings);
			initSettings.uDefaultPoolSize = (uint)defaultPoolSize * 1024;

			AkPlatformInitSettings platformSettings = new AkPlatformInitSettings();
			AkSoundEngine.GetDefaultPlatformInitSettings(platformSettings);
			platformSettings.uLEngineDefaultPoolSize = (uint)lowerPoolSize * 1024;
			// Taken from memoryCutoffThreshold, which is 0.95 unless changed before Init.
			platformSettings.fLEngineDefaultPoolRatioThreshold = memoryCutoffThreshold;

			AkMusicSettings musicSettings = new AkMusicSettings();
			AkSoundEngine.GetDefaultMusicSettings(musicSettings);

			// Every settings object is filled before this call. On failure nothing else is set up,
			// so the GameObject fields stay null.
			AKRESULT eResult = AkSoundEngine.Init(memSettings, stmSettings, deviceSettings, initSettings, platformSettings, musicSettings);
			if (eResult != AKRESULT.AK_Success)
			{
				Console.Warning.WriteLine("Could not initialize IO. Terminating.");
				return;
			}

			// Base paths and language are set only after the engine has started, since both go to
			// the running engine.
			SetBasePath();

			Console.WriteLine("Set Current Language: " + language);
			AkSoundEngine.SetCurrentLanguage(language);

			// If callbacks can't start, the engine that is already running is terminated so it is
			// not left half set up.
			eResult = AkCallbackManager.Init();
			if (eResult != AKRESULT.AK_Success)
			{
				Console.Warning.WriteLine("Error. Terminating.");
				AkSoundEngine.Term();
				return;
			}

			AkBankManager.Reset();

			// Root for all audio emitters. The BGM, BGV, 2D and animation objects are parented to
			// it, so destroying it on quit removes them all.
			_AudioGameObject = UnityEngine.GameObjectCreator.New("IngameAudio", "Audio");

			_BGMGameObject = UnityEngine.GameObjectCreator.New("IngameBGM", "Audio");
			_BGMGameObject.transform.parent = _AudioGameObject.transform;

			_BGVGameObject = UnityEngine.GameObjectCreator.New("IngameBGV", "Audio");
			_BGVGameObject.transform.parent = _AudioGameObject.transform;

			_Audio2DGameObject = UnityEngine.GameObjectCreator.New("Audio2D", "Audio");
			_Audio2DGameObject.transform.parent = _AudioGameObject.transform;

			_AnimationGameObject = UnityEngine.GameObjectCreator.New("Animation", "Audio");
			_AnimationGameObject.transform.parent = _AudioGameObject.transform;

			Console.WriteLine("Wwise SoundEngine Initialized!");
		}

		static public void LateUpdate()
		{
			// Order each frame: deliver pending callbacks, run bank unloads queued by
			// AkBankManager, then have the engine process this frame's commands.
			AkCallbackManager.PostCallbacks();
			AkBankManager.DoUnloadBanks();
			AkSoundEngine.RenderAudio();
		}

		static public void OnApplicationFocus(bool focus)
		{
		}

		static public void OnApplicationPause(bool pause)
		{
			if (!pause)
			{
				AkSoundEngine.WakeupFromSuspend();
			}
			else
			{
				AkSoundEngine.Suspend();
			}
			// Renders once so the suspend or wake-up request is processed now instead of at the
			// next LateUpdate.
			AkSoundEngine.RenderAudio();
		}

		static public void OnApplicationQuit()
		{
			AkSoundEngine.StopAll();

			// Audio may remain queued to the sound engine or callbacks may have been posted after last update
		    
			// Pump message queue so that all system audio is terminated.
			AkSoundEngine.RenderAudio();
			// Runs 50 rounds of callbacks, each followed by a 1 ms wait, so posted callbacks get
			// roughly 50 ms or more to drain before termination.
			for (uint i = 0; i < 50; ++i)
			{
				AkCallbackManager.PostCallbacks();
				using (System.Threading.EventWaitHandle eventWaitHandle = new System.Threading.ManualResetEvent(false))
					eventWaitHandle.WaitOne(TimeSpan.FromMilliseconds(1));
			}

			// Packages are unloaded and the engine terminated before the callback manager. The
			// monitoring callback is then cleared and bank bookkeeping reset.
			AkSoundEngine.UnloadAllFilePackages();
			AkSoundEngine.Term();
			AkCallbackManager.Term();

			AkCallbackManager.SetMonitoringCallback(default(ErrorLevel), null);
			AkBankManager.Reset();

			UnityEngine.Object.Destroy(_AudioGameObject);
			Console.WriteLine("OnApplicationQuit Audio Engine Terminated!");
		}

		/* Suspends Wwise audio output and voice processing. Must be called from main thread. */
		static public void Suspend()
		{
			AkSoundEngine.Suspend();
		}

		/* Wakes Wwise audio output and voice processing up if it was suspended. Must be called from the main thread. */
		static public void WakeupFromSuspend()
		{
			AkSoundEngine.WakeupFromSuspend();
		}
	}

	public static partial class AudioEngine
	{
		public static void SetBasePath()
		{
			// Both paths use backslash separators, so "Audio/Windows/" becomes "Audio\Windows\".
			basePath = basePath.Replace("/", "\\");
			Console.WriteLine("Current Language Directory: " + basePath);
			var gBasePath = Application.streamingAssetsPath + "\\";
			gBasePath = gBasePath.Replace("/", "\\");

			Console.WriteLine("Set Streaming Assets BasePath: " + gBasePath);
			AKRESULT eResult = AkSoundEngine.SetBasePath(gBasePath);
			if (eResult != AKRESULT.AK_Success)
			{
				Console.Error.WriteLine("Could not set Init Bank name" + gBasePath + "error: " + eResult.ToString());
			}


			// basePath is added after the streaming-assets base path is set. A failure in either
			// call is only logged, and the other call is still made.
			eResult = AkSoundEngine.AddBasePath(basePath);
			if (eResult != AKRESULT.AK_Success)
			{
				Console.Error.WriteLine("Could not set work Bank name:" + basePath + "error: " + eResult.ToString());
			}
		}

		public static void LoadInitBank()
		{
			// Loaded in this order. Each name is packed in a file package under Path.SFX with the
			// same name plus ".windows.bnk".
			string[] initBankNames = new string[]
			{
				"Init_Common",
				"GFX_Common",
				"Voice_English",
				"Character_Common",
				"GFX_SFX_Anim_Common",
				"Voice_Other",
			};

			var banksLoaded = false;
			uint id;
			for (int i = 0; i < initBankNames.Length; ++i)
			{
				var pack = Path.SFX + initBankNames[i] + ".windows.bnk";
				var bank = initBankNames[i] + ".windows.bnk";
				LoadFilePackage(pack);
				// On the first pass, once the first package is loaded, the init bank is loaded
				// directly through the engine before any bank goes through AkBankManager. A
				// failure is logged and the loop continues.
				if (!banksLoaded)
				{
					AKRESULT eResult = AkSoundEngine.LoadBank("Init_Common.windows.bnk", AkSoundEngine.AK_DEFAULT_POOL_ID, out id);
					if (eResult != AKRESULT.AK_Success)
					{
						Console.Warning.WriteLine("Couldn't load bank: I got error" + eResult.ToString());
					}
					banksLoaded = true;
				}
				LoadBank(bank);
			}

			// Leaves the dialogue-mode parameter at 0 once the start-up banks are in.
			SetInAnimationRTPC(false);
		}

		public static void LoadFilePackage(string name)
		{
			string packageDestName = string.Empty;
			// Resolves the name to its local digest path. When there is no mapping, or the mapped
			// path is empty, the name itself is used as the package path.
			MappingInfo info = WebManager.GetMappingInfo(name);
			if (null != info)
			{
				packageDestName = info.localPathWithDigest;
			}
			else
			{
				Console.Error.WriteLine("Could not get FilePackage: " + name + " | is pack build");
			}

			if (String.IsNullOrEmpty(packageDestName))
				packageDestName = name;

			// Each resolved path is loaded once. A repeat request or an empty name is logged and
			// skipped, and only successful loads are recorded with their package id.
			if (!String.IsNullOrEmpty(packageDestName) && !filePackages.ContainsKey(packageDestName))
			{
				UInt32 id = 0;
				AKRESULT eResult = AkSoundEngine.LoadFilePackage(packageDestName, out id);
				if (eResult != AKRESULT.AK_Success)
				{
					Console.Error.WriteLine("File Package: " + packageDestName + " (load error: " + eResult.ToString() + ")");
				}
				else
				{
					filePackages[packageDestName] = id;
				}
			}
			else
			{
				Console.Error.WriteLine("File Package: " + packageDestName + " is null or already loaded");
			}
		}

		public static void UnloadFilePackage(string name)
		{
			MappingInfo info = WebManager.GetMappingInfo(name);
			// Resolves the same way as LoadFilePackage so the key matches. A package that is not
			// in filePackages is ignored without a log.
			string packageDestName = (null != info && !String.IsNullOrEmpty(info.localPathWithDigest)) ? info.localPathWithDigest : name;
			if (!String.IsNullOrEmpty(packageDestName) && filePackages.ContainsKey(packageDestName))
			{
				AKRESULT eResult = AkSoundEngine.UnloadFilePackage(filePackages[packageDestName]);
				if (eResult != AKRESULT.AK_Success)
				{
					Console.Error.WriteLine("File Package: " + packageDestName + " (unload error: " + eResult.ToString() + ")");
				}
				else
				{
					// The entry is kept when unloading fails, so the unload can be tried again.
					filePackages.Remove(packageDestName);
				}
			}
		}

		public static void LoadBank(string name)
		{
			// Bank loads and unloads go through AkBankManager, whose queued unloads LateUpdate
			// processes.
			AkBankManager.LoadBank(name);
		}

		public static void UnloadBank(string name)
		{
			AkBankManager.UnloadBank(name);
		}

		public static void RegisterGameObject(GameObject go)
		{
			string name = go.name;
			// A single child adds its name to the label, so "Hero" with child "Body" registers as
			// "Hero (Body)".
			if (go.transform.childCount == 1)
			{
				name = name + " (" + go.transform.GetChild(0).name + ")";
			}
			AkSoundEngine.RegisterGameObj(go, name);
		}

		public static void UnegisterGameObject(GameObject go)
		{
			AkSoundEngine.UnregisterGameObj(go);
		}

		public static void UpdataGameObjectPosition(Vector3 pos, Vector3 dir, GameObject go)
		{
			AkSoundEngine.SetObjectPosition(go, pos.x, pos.y, pos.z, dir.x, dir.y, dir.z);
		}

		public static void UpdateListener(Vector3 pos, Vector3 dir, Vector3 up)
		{
			// Unchanged listener data skips the engine call. The cache starts at zero, forward and
			// up, so a first call with exactly those values sends nothing.
			if (_ListenerPos == pos && _ListenerDir == dir && _ListenerUp == up)
			{
				return;
			}
			_ListenerPos = pos;
			_ListenerDir = dir;
			_ListenerUp = up;

			// Orientation (front, then up) is passed before position.
			AkSoundEngine.SetListenerPosition(dir.x, dir.y, dir.z,
			                                  up.x, up.y, up.z,
			                                  pos.x, pos.y, pos.z,
			                                  0);
		}
	}
}
