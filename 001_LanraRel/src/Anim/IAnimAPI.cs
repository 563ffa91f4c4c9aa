/*
 * Host services that the animation system calls into: config and resource paths, logging, audio,
 * pausing the fight, play records, ticking, lookups of stages, scenes, heroes, monsters, NPCs and
 * gadgets, UI, screen fades and skipping. Each kind of configured unit is listed as int-string
 * pairs by its Get...Configs method, and a single id's name comes from the matching Get...Name.
 * The audio and hiding switches take an extra flag or id alongside the on/off value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace Anim
{
	public interface IAnimAPI
	{
		string ConfigPath
		{
			get;
		}
		AnimTemplate GetAnimTemplateWithId(int id);
		string BundleFileExtension
		{
			get;
		}
		string ResourceFolder
		{
			get;
		}
		void LogError(string message, params object[] args);
		void LogMessage(string message, params object[] args);
		void Play2DSound(int id, string name);
		/// <summary>
		/// The name is optional here and on StopBGM, while the play calls require it.
		/// </summary>
		void Stop2DSound(int id, string name = null);
		void PlayBGM(int id, string name);
		void StopBGM(int id, string name = null);
		void PauseFight();
		void ResumeFight();
		void MuteGameAudio(bool mute);
		void SetAnimAudio(bool mute, int setAudioFlag);
		void IngameMusic_UnMute();
		void PlayTouchSense(int id);
		void HideOthers(bool hide, int hideOthersflag);
		/// <summary>
		/// Takes the same id and playonce pair that SavePlayRecord below receives.
		/// </summary>
		bool CanPlayAnim(int id, bool playonce);
		void SavePlayRecord(int id, bool playonce);
		bool IsTicking(AnimTickType tickingType);
		void Tick(float deltaTime);
		string ConvertResourcePath(string fullPath);
		/// <summary>
		/// Receives the AnimRuntimeContext of the run that has finished.
		/// </summary>
		void AnimFinish(AnimRuntimeContext context);
		IEnumerable<KeyValuePair<int, string>> GetStageConfigs();
		string GetStageName(int id);
		AnimStage CurrentStage();
		IEnumerable<AnimDisplayInfo> GetMonstersInStage(int id);
		void SwitchToMainStage();
		IEnumerable<KeyValuePair<int, string>> GetSceneConfigs();
		string GetSceneName(int id);
		Dictionary<string, string> CharacterBuiltinActions
		{
			get;
		}
		void ShowIrrelevantCharacter(StoryBoard storyBoard);
		void HideIrrelevantCharacter(StoryBoard storyBoard);
		IEnumerable<KeyValuePair<int, string>> GetHeroConfigs();
		string GetHeroName(int id);
		/// <summary>
		/// initialOrder defaults to false; IAnimResourceFactory.LoadHeroAtIndex takes the same
		/// index and flag pair.
		/// </summary>
		AnimHero GetHeroAtIndex(int index, bool initialOrder = false);
		AnimHero GetOnlyHeroWithTypeId(int presentId);
		IEnumerable<KeyValuePair<int, string>> GetMonsterConfigs();
		string GetMonsterName(int id);
		/// <summary>
		/// Needs both the presentation id and the monster's id within the stage, the two ids that
		/// AnimDisplayInfo carries.
		/// </summary>
		AnimMonster GetOnlyMonster(int presentId, int idInStage);
		IEnumerable<KeyValuePair<int, string>> GetNPCConfigs();
		string GetNPCName(int id);
		AnimNPC GetOnlyNPCWithTypeId(int id);
		IEnumerable<AnimGadget> GetGadgets(int stageId);
		AnimGadget GetGadgetWithId(int stageId, int gadgetId);
		string GetGadgetName(int id, int stageId);
		Dictionary<int, string> GetGadgetStates(int templateId);
		IEnumerable<KeyValuePair<int, string>> GetExternalResConfigs();
		Dictionary<string, string> AllOfUI
		{
			get;
		}
		bool UIAvailable();
		void ShowSubtitle(string content, float duration);
		string ToLocale(string text);
		void HideIrrelevantUI(bool all);
		void ShowIrrelevantUI(bool all);
		void ShowUI(string ui, AnimTemplate template, string parameter, Vector2 position);
		void HideUI(string ui, AnimTemplate template);
		/// <summary>
		/// Fade-out requires an onFinish Action, while ScreenFadeIn below makes it optional.
		/// </summary>
		void ScreenFadeOut(Color color, float duration, Action onFinish);
		void ScreenFadeIn(float duration, Action onFinish = null);
		void ScreenEffectPushAll();
		void ScreenEffectPopAll();
		void SetScreenColor(bool enbale, Color color);
		void SetLetterBoxVisible(bool visible);
		float ScreenRatio
		{
			get;
		}
		/// <summary>
		/// Takes the Action to invoke on skip rather than a bool switch.
		/// </summary>
		void SetSkipEnable(Action onSkip);
		/// <summary>
		/// Takes the same CurveType that IAnimCamera's effect calls use.
		/// </summary>
		bool IsCameraEffectSupported(CurveType curveType);
		AnimCareerConfig GetAnimCareerConfig();
		Vector3 GetCurrentCareerOffset();
		void JustStopAI();
	}
}
