namespace Anim
{
	/// <summary>
	/// Passed to the camera effect calls; CurveNone is 0 and Shake is 17.
	/// </summary>
	public enum CurveType
	{
		CurveNone,
		CurvePosition,
		CurveChildPosition,
		CurveRotation,
		CurveChildRotation,
		CurveSpeed,
		CurveCameraFov,
		CurveEvent,
		CurveScale,
		CurveAlpha,
		CurvePlaybackSpeed,
		CurveBloom,
		CurveColorCorrection,
		CurveScreenFade,
		CurveVignetting,
		CurveInvertColor,
		CurveRadialBlur,
		Shake,
		CurveCameraPostprocess,
		CurveCamera
	}
}
