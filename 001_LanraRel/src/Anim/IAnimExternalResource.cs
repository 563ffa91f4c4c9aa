/*
 * External resource contract on top of IAnimImplement, covering 3D sound, actions, attaching to a
 * character bone and shadow visibility; its sound calls take no id, unlike IAnimCharacter's.
 */
using UnityEngine;
namespace Anim
{
	public interface IAnimExternalResource : IAnimImplement
	{
		void DoPlay3DSound(string sound);
		void DoStop3DSound(string sound);
		void DoPlayAction(string actionName, float speed, float startTime, float fadeTime, bool enableGfx);
		void DoAttachToCharacter(AnimCharacter character, string bone);
		void DoDetachFromCharacter();
		bool ShadowVisible
		{
			get;
			set;
		}
	}
}
