/*
 * Character contract for animation playback on top of IAnimImplement's lifecycle. It covers
 * moving, playing actions, attaching resources to bones, 3D sound, model swaps, talk, AI, shadow
 * and weapon visibility, and attaching to another character.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Anim
{
	public interface IAnimCharacter : IAnimImplement
	{
		void DoMoveTo(Vector3 pos);
		/// <summary>
		/// Takes the same parameter list as IAnimExternalResource.DoPlayAction.
		/// </summary>
		void DoPlayAction(string actionName, float speed, float startTime, float fadeTime, bool enableGfx);
		/// <summary>
		/// Returns a bool, unlike the void attach calls elsewhere in this interface.
		/// </summary>
		bool DoAttachResource(GameObject res, string bone);
		void DoPlay3DSound(int id, string sound);
		void DoStop3DSound(int id, string sound);
		void DoChangeModel(int id);
		void DoResetChangeModel();
		void DoTalk(string content);
		bool Moving
		{
			get;
		}
		bool IsDead
		{
			get;
		}
		bool IsModelReady
		{
			get;
		}
		string ParseActionName(string actionName, bool builtin);
		float GetActionLength(string actionName);
		void SetAIEnabled(bool enabled);
		bool ShadowVisible
		{
			get;
			set;
		}
		bool WeaponVisible
		{
			get;
			set;
		}
		IEnumerable<KeyValuePair<string, string>> GetActionNames(bool enableGfx);
		void ResotreTransform(int restoreFlag);
		void DoAttachToCharacter(AnimCharacter character, string bone);
		void DoDetachFromCharacter();
	}
}
