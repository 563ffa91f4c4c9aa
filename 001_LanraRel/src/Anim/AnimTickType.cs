/*
 * Passed to IAnimAPI.IsTicking to ask about stage ticking or animation ticking.
 */
namespace Anim
{
	public enum AnimTickType
	{
		StageTicking,
		AnimTicking
	}
}
