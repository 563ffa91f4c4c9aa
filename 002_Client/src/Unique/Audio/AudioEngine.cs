/*
 * Holds AudioEngine's shared settings and state, plus game-facing calls that turn music, voice,
 * 2D, animation and effect requests into Wwise events, triggers, switches, states and game
 * parameters. The size, language and path fields are read by Init, so changes must be made before
 * it runs. The GameObject fields are created there and are the targets most event posts use.
 * Music, background voice and 2D sounds each have their own object, so "Stop" posted to one leaves
 * the others playing. Two flags link the mute paths: _isMute blocks animation mute changes, and
 * _IsAnimationMuteGFX suppresses effects posted through PostGOEvent.
 */
using System;

using UnityEngine;

namespace Unique.Audio
{
	public static partial class AudioEngine
	{
		/// <summary>
		/// Sizes are in KB. Init multiplies each by 1024 for the engine settings.
		/// </summary>
		public static int streamingPoolSize = 1024;	//kb
		public static int defaultPoolSize = 4096;	//kb
		public static int lowerPoolSize = 2048;		//kb
		/// <summary>
		/// Passed to the platform settings as the lower-engine pool ratio threshold.
		/// </summary>
		public static float memoryCutoffThreshold = 0.95f;
		public static string language = "VoiceLanguageName";
		public static string basePath = PathTools.DefaultBasePath + "\\";
		/// <summary>
		/// Maps each resolved package path to the id the engine returned. LoadFilePackage writes it
		/// and UnloadFilePackage reads it.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, UInt32> filePackages = new System.Collections.Generic.Dictionary<string, UInt32>();

		static private GameObject _AudioGameObject;
		static private GameObject _BGMGameObject;
		static private GameObject _BGVGameObject;
		static private GameObject _Audio2DGameObject;
		static private GameObject _AnimationGameObject;

		/// <summary>
		/// Last listener values sent by UpdateListener, used to skip unchanged updates.
		/// </summary>
		static private Vector3 _ListenerPos = Vector3.zero;
		static private Vector3 _ListenerDir = Vector3.forward;
		static private Vector3 _ListenerUp = Vector3.up;

		/// <summary>
		/// Set by BG_Mute and cleared by BG_UnMute.
		/// </summary>
		static bool _isMute;
		/// <summary>
		/// While true, PostGOEvent drops every event, and so do Play2DSound and Play2DSoundEvent.
		/// </summary>
		static private bool _IsAnimationMuteGFX;

		/// <summary>
		/// Built on first use by StopAllSFX and then reused, so repeated calls don't allocate new
		/// delegates.
		/// </summary>
		static private Action<Client.Character.Character> onPlayerSFX;
		static private Action<Client.Character.Character> onNPCSFX;
		static private Action<Client.Character.Character> onPetSFX;

		/* Post an event by name. */
		static void _PostEvent(string name, GameObject go)
		{
			AkSoundEngine.PostEvent(name, go);
		}

		/* Post a trigger by name. */
		static public void PostTrigger(string name, GameObject go)
		{
			AkSoundEngine.PostTrigger(name, go);
		}

		/* Stop all sounds attached to a given game object. */
		static public void StopAll(GameObject go)
		{
			AkSoundEngine.StopAll(go);
		}

		/* Stop all sounds. */
		static public void StopAll()
		{
			AkSoundEngine.StopAll();
		}

		/* Set the value of a game parameter. The game parameter applies globally, to all sounds and all objects. */
		static public void SetGlobalRTPCValue(string name, double RTPCValue)
		{
			AkSoundEngine.SetRTPCValue(name, (float)RTPCValue);
		}

		/* Reset the value of a game parameter to its default value. */
		static public void ResetRTPCValue(string name, GameObject go)
		{
			AkSoundEngine.ResetRTPCValue(name, go);
		}

		/* Set the value of a game parameter. The game parameter applies to the specified game object. */
		static public void SetRTPCValue(string name, double RTPCValue, GameObject go)
		{
			AkSoundEngine.SetRTPCValue(name, (float)RTPCValue, go);
		}

		/* Change the audio state. */
		static public void SetSwitch(string switchGroup, string switchState, GameObject go)
		{
			AkSoundEngine.SetSwitch(switchGroup, switchState, go);
		}

		/* Sets a state for the Wwise state group. */
		static public void SetState(string stateGroup, string state)
		{
			AkSoundEngine.SetState(stateGroup, state);
		}
	}

	public static partial class AudioEngine	//Game
	{
		//////////////////GFX SFX////////////////////
		public static void PostGOEvent(string name, GameObject go)
		{
			// Effects are dropped, not queued, while animation mutes GFX, and nothing replays them
			// after unmute.
			if(!_IsAnimationMuteGFX)
			{
				_PostEvent(name, go);
			}
		}

		public static void StopAllSFX()
		{
			// Stops scene effects first, then the effects of every player, NPC and pet, then GFX
			// audio.
			SceneSFXManager.Instance.StopAllSFX();

			// player skill
			var players = Client.Character.PlayerManager.Instance.GetAllPlayers();
			if (onPlayerSFX == null)
			{
				onPlayerSFX = new Action<Client.Character.Character>((player) =>
				{
					player.StopSFX();
				});

			}
			players.ForEach(onPlayerSFX);

			// npc skill
			var npcs = Client.Character.NPCManager.Instance.GetAllNPCs();
			if (onNPCSFX == null)
			{
				onNPCSFX = new Action<Client.Character.Character>((npc) =>
				{
					npc.StopSFX();
				});
			}
			npcs.ForEach(onNPCSFX);
			
			// pet skill
			var allPet = Client.Character.PetManager.Instance.GetAllPets();
			if (onPetSFX == null)
			{
				onPetSFX = new Action<Client.Character.Character>((pet) =>
				{
					pet.StopSFX();
				});
			}
			allPet.ForEach(onPetSFX);
			
			GFXManager.Instance.StopAllGFXAudio();
		}

		//////////////////BGM////////////////////
		public static void IngameMusic_UnMute()
		{
			_PostEvent("BGM_UnMute", _AudioGameObject);
		}

		/// <summary>
		/// eg:"IngameBattle","IngameNormal"
		/// </summary>
		/// <param name="state"></param>
		public static void SetBGMState(string state)
		{
			// An empty state posts nothing, so the current music keeps playing.
			if (!string.IsNullOrEmpty(state))
				_PostEvent(state, _BGMGameObject);
		}

		/////////////////////////
		//设置SFX音量 0.0f~1.0f//
		/////////////////////////
		public static void SetSFXVolume(float volume)
		{
			// A global game parameter, so it affects every object. The value is passed unchanged,
			// so callers keep it in the 0 to 1 range.
			SetGlobalRTPCValue("VoumeSFXMaster", (volume));
		}

		public static void PlayStinger(string name)
		{
			if (!String.IsNullOrEmpty(name))
			{
				PostTrigger(name, _BGMGameObject);
			}
		}

		public static void StopBGM()
		{
			StopBGM("Stop");
		}

		public static void StopBGM2()
		{
			StopBGM("BGM_FadeOut_3s");
		}

		public static void StopBGM(string name)
		{
			_PostEvent(name, _BGMGameObject);
		}

		public static void PlayBGM(string name)
		{
			// "Stop" is posted first, so an empty name just stops the music.
			StopBGM();

			if (!String.IsNullOrEmpty(name))
			{
				_PostEvent(name, _BGMGameObject);
			}
		}

		public static void SetBGMVolume(float volume)
		{
			SetGlobalRTPCValue("VoumeMusicMaster", (volume));
		}

		/// <summary>
		/// The mute events go to the music object while unmute goes to the same objects; the flag
		/// makes AnimationMuteIngame do nothing and AnimationMuteGFX skip muting until BG_UnMute.
		/// </summary>
		public static void BG_Mute()
		{
			_isMute = true;
			
			_PostEvent("BG_Mute", _BGMGameObject);
			_PostEvent("BGV_Mute", _BGMGameObject);
			_PostEvent("ANI_Mute", _AnimationGameObject);
		}

		public static void BG_UnMute()
		{
			_isMute = false;
			
			_PostEvent("BGM_UnMute", _BGMGameObject);
			_PostEvent("BGV_UnMute", _BGMGameObject);
			_PostEvent("ANI_UnMute", _AnimationGameObject);
		}

		//////////////////BGV////////////////
		public static void PlayBGV(string name)
		{
			StopBGV();

			if (!String.IsNullOrEmpty(name))
			{
				_PostEvent(name, _BGVGameObject);
			}
		}

		public static void StopBGV()
		{
			_PostEvent("Stop", _BGVGameObject);
		}

		//////////////////2DSound////////////////
		public static void Play2DSound(string name)
		{
			// Goes through PostGOEvent, so 2D sounds are also silenced while animation mutes GFX.
			// PlayAnimation2DSound posts to the same object without that check.
			if (!String.IsNullOrEmpty(name))
			{
				PostGOEvent(name, _Audio2DGameObject);
			}
		}

		public static void Stop2DSound()
		{
			_PostEvent("Stop", _Audio2DGameObject);
		}

		public static void Stop2DSoundFadeOut()
		{
			_PostEvent("BGM_FadeOut_3s", _Audio2DGameObject);
		}

		public static void Play2DSoundEvent(string key)
		{
			if (!String.IsNullOrEmpty(key))
			{
				// AudioEventConfig maps the key to an event name, and Play2DSound drops an empty
				// result.
				var value = AudioEventConfig.GetEvent(key);
				Play2DSound(value);
			}
		}

		/////////////////////Animation////////////////////
		public static void PlayAnimation2DSound(string name)
		{
			if (!String.IsNullOrEmpty(name))
			{
				_PostEvent(name, _Audio2DGameObject);
			}
		}

		public static void PostAnimationEvent(string name, GameObject go)
		{
			if (!String.IsNullOrEmpty(name))
			{
				_PostEvent(name, go);
			}
		}

		public static void PostAnimationBGM(string name)
		{
			if (!String.IsNullOrEmpty(name))
			{
				_PostEvent(name, _AnimationGameObject);
			}
		}

		public static void AnimationMuteGameAudio(bool mute)
		{
			AnimationMuteIngame(mute);
			AnimationMuteGFX(mute);
		}

		public static void SetInAnimationRTPC(bool inAnimation)
		{
			// Set on the root audio object: 1 during animation, 0 outside it.
			SetRTPCValue("Game_DialougeMode", inAnimation ? 1 : 0, _AudioGameObject);
		}

		public static void AnimationMuteIngame(bool mute)
		{
			// A full background mute takes priority, so while it holds, animations neither mute
			// nor unmute in-game music.
			if (_isMute)
				return;

			if (mute)
				_PostEvent("BG_Mute", _AudioGameObject);
			else
				_PostEvent("BGM_UnMute", _AudioGameObject);

		}

		//mute except for player break,dead and story sfx
		public static void AnimationMuteGFX(bool mute)
		{
			// During a full mute, a mute request is ignored but an unmute still clears the flag.
			// After BG_Mute, AnimationMuteGameAudio(false) re-enables effects and leaves music
			// alone.
			if (_isMute && mute)
				return;

			if (mute)
			{
				_IsAnimationMuteGFX = true;
				// Muting also stops effects already playing, while the flag blocks new ones.
				StopAllSFX();
			}
			else
			{
				_IsAnimationMuteGFX = false;
			}
		}
	}
}
