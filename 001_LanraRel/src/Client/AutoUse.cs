/*
 * Two-way setting: DoNothing is 0, the default, and Auto is 1.
 */
namespace Client
{
	public enum AutoUse
	{
		DoNothing,
		Auto
	}
}
