namespace Unique
{
	/// <summary>
	/// Outcome of GFXActionDataMap.ParserName.
	/// </summary>
	public enum GameDefine_Result
	{
		RESULT_SUCCESSED,
		RESULT_FAILED,
	}
}
