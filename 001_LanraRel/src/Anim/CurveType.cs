namespace Anim
{
	/// <summary>
	/// Passed to the camera effect calls; CurveNone is 0 and Shake is 17; the image effects
	/// callers name without the Curve prefix take the next numbers.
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
		CurveCamera,
		Bloom,
		ColorCorrection,
		ScreenFade,
		Vignetting,
		InvertColor,
		RadialBlur
	}
}
