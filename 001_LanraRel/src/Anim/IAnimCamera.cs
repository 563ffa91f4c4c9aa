/*
 * Animation camera contract on top of IAnimImplement. It covers a Unity Camera, on/off switches
 * and curve property calls for each CurveType effect, shake damping, and attaching to or detaching
 * from a character bone.
 */
using UnityEngine;
namespace Anim
{
	public interface IAnimCamera : IAnimImplement
	{
		Camera AnimCamera
		{
			get;
		}
		bool IsCameraEffectEnabled(CurveType curveType);
		void SetCameraEffectEnabled(CurveType curveType, bool enabled);
		void ApplyCameraEffectCurveProperty(CurveType mainCurveType, CameraEffectParam param);
		void FillCameraEffectProperty(CurveType curveType, CameraEffectParam param);
		void LoadCameraEffectDefaultValue(CurveType curveType, CameraEffectParam parma);
		void Damping(float frequency, float amplitude, float time, float rate);
		void DoAttachToCharacter(AnimCharacter character, string bone);
		void DoDetachFromCharacter();
	}
}
